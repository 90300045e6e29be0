using System;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using System.Windows.Forms;
using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// Stateless data-access class for the point-of-sale tables. Every method works on an
    /// SqlDataAdapter the caller supplies and leaves its SelectCommand changed (text, type and
    /// parameters), so the caller owns both the adapter and its connection. Most queries are
    /// limited to the company in GlobalVar.ActiveId, which is read at each call.
    /// </summary>
    public class db_pos : IDisposable
    {
        /// <summary>
        /// Holds no state, so creating an instance is enough before any method is called.
        /// </summary>
        public db_pos()
        {
        }

        /// <summary>
        /// Convert DateTime til MS SQL format
        /// </summary>
        /// <param name="OrgDate">Org DateTime</param>
        /// <returns>Converted DateTime</returns>
        public static string ConvertDateToSQL(DateTime OrgDate)
        {
            // Convert dato til MS SQL format
            string ConvDate = OrgDate.Year + "-" + OrgDate.Month + "-" + OrgDate.Day + " " + OrgDate.ToShortTimeString();
            // Month and day are not zero-padded and the time comes from ToShortTimeString, which
            // follows the current culture. Month 3 and day 5 give "-3-5" followed by, for example,
            // "14:07". Seconds are always dropped.
            return ConvDate;
        }

        /// <summary>
        /// Hent alle poskort fra database for i dag.
        /// Sat på manuelt, da tiden godt kunne være angivet til 01.07.2009 00:01:00 men er i dbase til 01.07.2009 23:59:59
        /// Derimod er "TilDato" ikke medregnet uanset hvad og derfor vurderet, at give plus 1 dag her til TilDatoen
        /// </summary>
        /// <param name="_startDate">Fra dato</param>
        /// <param name="_endDate">Til dato</param>
        /// <param name="da">SqlDataAdapter</param>
        /// <returns>DataTable</returns>
        public DataTable GetPosKartForToday(DateTime _startDate, DateTime _endDate, SqlDataAdapter da)
        {
            var dt = new DataTable("PosKart");

            string sqlS = "";
            // The range is half-open: BonDate must be at least FraDato and strictly below TilDato.
            // To cover a whole last day, the caller must pass midnight of the following day, or a
            // receipt stamped 23:59:59 is lost.
            sqlS = "SELECT * FROM PosKart WHERE Company=@Company AND BonDate>=@FraDato AND BonDate<@TilDato ORDER BY BonDate ASC";

            // The adapter is shared between calls, so parameters left over from an earlier query
            // must be cleared before new ones are added. Otherwise a stale or duplicate parameter
            // name makes the command fail.
            da.SelectCommand.Parameters.Clear();
            // A previous call may have left CommandType set to StoredProcedure, as Bilag_Next_No
            // does, so it is reset here.
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sqlS;

            SqlParameter paCompany = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            paCompany.Direction = ParameterDirection.Input;
            paCompany.Value = GlobalVar.ActiveId;

            SqlParameter paBonDate_From = da.SelectCommand.Parameters.Add("@FraDato", SqlDbType.DateTime);
            paBonDate_From.Direction = ParameterDirection.Input;
            paBonDate_From.Value = _startDate;

            SqlParameter paBonDate_To = da.SelectCommand.Parameters.Add("@TilDato", SqlDbType.DateTime);
            paBonDate_To.Direction = ParameterDirection.Input;
            paBonDate_To.Value = _endDate;

            da.Fill(dt);

            return dt;
        }

        
        /// <summary>
        /// Hent alle poskort fra database for i dag.
        /// Sat på manuelt, da tiden godt kunne være angivet til 01.07.2009 00:01:00 men er i dbase til 01.07.2009 23:59:59
        /// Derimod er "TilDato" ikke medregnet uanset hvad og derfor vurderet, at give plus 1 dag her til TilDatoen
        /// </summary>
        /// <param name="_startDate">Fra dato</param>
        /// <param name="_endDate">Til dato</param>
        /// <param name="_KasseNo">Kasse nr.</param>
        /// <param name="da">SqlDataAdapter</param>
        /// <returns>DataTable</returns>
        public DataTable GetPosKartForToday(DateTime _startDate, DateTime _endDate, int _KasseNo, SqlDataAdapter da)
        {
            var dt = new DataTable("PosKart");

            string sqlS = "";
            // This uses the same half-open BonDate range as the overload above, limited further to
            // one register.
            sqlS = "SELECT * FROM PosKart WHERE Company=@Company AND BonDate>=@FraDato AND BonDate<@TilDato AND KasseNo=@KasseNo ORDER BY BonDate ASC";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sqlS;

            SqlParameter paCompany = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            paCompany.Direction = ParameterDirection.Input;
            paCompany.Value = GlobalVar.ActiveId;

            SqlParameter paBonDate_From = da.SelectCommand.Parameters.Add("@FraDato", SqlDbType.DateTime);
            paBonDate_From.Direction = ParameterDirection.Input;
            paBonDate_From.Value = _startDate;

            SqlParameter paBonDate_To = da.SelectCommand.Parameters.Add("@TilDato", SqlDbType.DateTime);
            paBonDate_To.Direction = ParameterDirection.Input;
            paBonDate_To.Value = _endDate;

            SqlParameter paKasseNo= da.SelectCommand.Parameters.Add("@KasseNo", SqlDbType.Int);
            paKasseNo.Direction = ParameterDirection.Input;
            paKasseNo.Value = _KasseNo;

            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Hent alle poskort fra database for et specifik Id
        /// </summary>
        /// <param name="_id">String</param>
        /// <param name="da">SqlDataAdapter</param>
        /// <returns>DataTable</returns>
        public DataTable GetPosKartForId(string _id, SqlDataAdapter da)
        {
            var dt = new DataTable("PosKart");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM PosKart WHERE Id=@Id";
            // A parameter whose Value is null is not sent, and SQL Server then reports it as
            // missing. Null is therefore turned into an empty string, which matches only rows
            // whose Id is empty.
            da.SelectCommand.Parameters.Add("@Id", SqlDbType.NVarChar).Value = _id ?? "";

            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Hent alle PosKartPark fra database for et specifik Id for en specifik User
        /// </summary>
        /// <param name="_userId">Id på bruger fra User tablen</param>
        /// <param name="da">SqlDataAdapter</param>
        /// <returns>DataTable</returns>
        public DataTable GetPosKartParkForUserId(string _userId, SqlDataAdapter da)
        {
            var dt = new DataTable("PosKartPark");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM PosKartPark WHERE UserPosId=@UserPosId";
            // The same null-to-empty rule applies here: a null user id returns only parked sales
            // with an empty UserPosId.
            da.SelectCommand.Parameters.Add("@UserPosId", SqlDbType.NVarChar).Value = _userId ?? "";

            da.Fill(dt);
            da.SelectCommand.CommandText = "";   // Ellers bliver den query ikke opdateret ved brug

            return dt;
        }

        # region Hent data for poskort
        /// <summary>
        /// Hent alle poskort fra database for i dag.
        /// Sat på manuelt, da tiden godt kunne være angivet til 01.07.2009 00:01:00 men er i dbase til 01.07.2009 23:59:59
        /// Derimod er "TilDato" ikke medregnet uanset hvad og derfor vurderet, at give plus 1 dag her til TilDatoen
        /// </summary>
        /// <param name="_thisDate">Fra dato</param>
        /// <param name="_toDate">Til dato</param>
        /// <param name="da">SqlDataAdapter</param>
        /// <returns>DataTable</returns>
        public DataTable GetPosKartForToday_(DateTime _thisDate, DateTime _toDate, SqlDataAdapter da)
        {
            var dt = new DataTable("PosKart");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM PosKart WHERE BonDate>=@FraDato AND BonDate<@TilDato";
            // Both bounds are cut to midnight. Passing the same day twice gives an empty range, so
            // the upper bound must be the day after the last wanted day. Unlike the overloads
            // above, this query has no Company filter.
            da.SelectCommand.Parameters.Add("@FraDato", SqlDbType.DateTime).Value = _thisDate.Date;
            da.SelectCommand.Parameters.Add("@TilDato", SqlDbType.DateTime).Value = _toDate.Date;

            da.Fill(dt);

            return dt;
        }
        #endregion 

        /// <summary>
        /// Hent alle PosPark fra database for et specifik Id
        /// </summary>
        /// <param name="_id">String</param>
        /// <param name="da">SqlDataAdapter</param>
        /// <returns>DataTable</returns>
        public DataTable GetPosKartParkForId(string _id, SqlDataAdapter da)
        {
            var dt = new DataTable("PosKartPark");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM PosKartPark WHERE Id=@Id";
            da.SelectCommand.Parameters.Add("@Id", SqlDbType.NVarChar).Value = _id ?? "";

            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Hent alle poskort fra database 
        /// </summary>
        /// <param name="da">SqlDataAdapter</param>
        /// <returns>DataTable</returns>
        public DataTable GetPosKartAll(SqlDataAdapter da)
        {
            var dt = new DataTable("PosKart");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM PosKart WHERE Company=@Company ORDER BY BonNo DESC";
            da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int).Value = GlobalVar.ActiveId;

            da.Fill(dt);

            return dt;
        }

        #region Hent alle settings for poskort
        /// <summary>
        /// Hent alle config for poskort fra database 
        /// </summary>
        /// <param name="da">SqlDataAdapter</param>
        /// <returns>DataTable</returns>
        public DataTable GetPosSettings(SqlDataAdapter da)
        {
            var dt = new DataTable("PosSettings");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM PosSettings WHERE Company=@Company ORDER BY Id";
            da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int).Value = GlobalVar.ActiveId;

            da.Fill(dt);

            return dt;
        }
        #endregion 

        #region Hent data for poslines
        /// <summary>
        /// Hent alle posliniedata fra database for et specifik Id (kommaseperet hvis for mange)
        /// </summary>
        /// <param name="_id"></param>
        /// <param name="da">SqlDataAdapter</param>
        /// <returns>DataTable</returns>
        public DataTable GetPosLineForId(string _id, SqlDataAdapter da)
        {
            var dt = new DataTable("PosLine");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Id is matched exactly as a single value. A comma-separated list is compared as one
            // literal string.
            da.SelectCommand.CommandText = "SELECT * FROM PosLine WHERE Id=@Id ORDER BY LineNumber";
            da.SelectCommand.Parameters.Add("@Id", SqlDbType.NVarChar).Value = _id ?? "";

            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Hent alle posliniedata fra PayType der IKKE er tlf. afrundinger for et specifik Id (Hæver salg)
        /// </summary>
        /// <param name="_id"></param>
        /// <param name="da">SqlDataAdapter</param>
        /// <returns>DataTable</returns>
        public DataTable GetPosPayLineForIdUdenAfrundning(string _id, SqlDataAdapter da)
        {
            var dt = new DataTable("PosPayLine");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Rows whose PayType is NULL are also dropped, because NULL<>'Afrundning' is not true
            // in SQL.
            da.SelectCommand.CommandText = "SELECT * FROM PosPayLine WHERE Id=@Id AND PayType<>'Afrundning' ORDER BY LineNumber";
            da.SelectCommand.Parameters.Add("@Id", SqlDbType.NVarChar).Value = _id ?? "";

            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Hent alle posliniedata for et specifik Id (kommaseperet hvis for mange)
        /// </summary>
        /// <param name="_id"></param>
        /// <param name="da">SqlDataAdapter</param>
        /// <returns>DataTable</returns>
        public DataTable GetPosPayLineForId(string _id, SqlDataAdapter da)
        {
            var dt = new DataTable("PosPayLine");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM PosPayLine WHERE Id=@Id ORDER BY LineNumber";
            da.SelectCommand.Parameters.Add("@Id", SqlDbType.NVarChar).Value = _id ?? "";

            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Hent alle posliniedata fra database for et specifik Id (kommaseperet hvis for mange)
        /// </summary>
        /// <param name="_id"></param>
        /// <param name="da">SqlDataAdapter</param>
        /// <returns>DataTable</returns>
        public DataTable GetPosLineForIdWithItemGroup(string _id, SqlDataAdapter da)
        {
            var dt = new DataTable("PosLine");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // The LEFT OUTER JOIN keeps lines with no matching item, and Varegruppe is then
            // DBNull. SELECT * also returns Vare's own columns. When Fill meets a column name that
            // is already present, it adds a numeric suffix (Company1 and so on).
            da.SelectCommand.CommandText = "SELECT *, Vare.Gruppe AS Varegruppe FROM PosLine "
            + "LEFT OUTER JOIN [dbo].[Vare] ON [Vare].[Company]=[PosLine].[Company] AND [Vare].[VareNr]=[PosLine].[ItemNumber] "
            + "WHERE PosLine.Id=@Id ORDER BY LineNumber";
            da.SelectCommand.Parameters.Add("@Id", SqlDbType.NVarChar).Value = _id ?? "";

            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Hent alle pos parkeret posliniedata fra database for et specifik Id (kommaseperet hvis for mange)
        /// </summary>
        /// <param name="_id"></param>
        /// <param name="da">SqlDataAdapter</param>
        /// <returns>DataTable</returns>
        public DataTable GetPosLineParkForId(string _id, SqlDataAdapter da)
        {
            var dt = new DataTable("PosLinePark");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM PosLinePark WHERE Id=@Id ORDER BY LineNumber";
            da.SelectCommand.Parameters.Add("@Id", SqlDbType.NVarChar).Value = _id ?? "";

            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Returns every receipt line for the active company, grouped by receipt Id and in line
        /// order within each receipt.
        /// </summary>
        public DataTable GetPosLineAll(SqlDataAdapter da)
        {
            var dt = new DataTable("PosLine");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM PosLine WHERE Company=@Company ORDER BY Id, LineNumber";
            da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int).Value = GlobalVar.ActiveId;

            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Hent alle posbetalingslinier fra database for firmaet
        /// </summary>
        /// <param name="da"></param>
        /// <returns></returns>
        public DataTable GetPosPayLineAll(SqlDataAdapter da)
        {
            // Returns every payment line for the active company, grouped by receipt Id and in line
            // order.
            var dt = new DataTable("PosPayLine");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM PosPayLine WHERE Company=@Company ORDER BY Id, LineNumber";
            da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int).Value = GlobalVar.ActiveId;

            da.Fill(dt);
            return dt;
        }
        #endregion

        # region Hent data for poscounted
        /// <summary>
        /// Hent alle talte kasser fra databasen, Sorteret
        /// </summary>
        /// <param name="da">SqlDataAdapter</param>
        /// <returns>DataTable</returns>
        public DataTable GetPosCounted(SqlDataAdapter da)
        {
            var dt = new DataTable("PosCounted");

            string sqlS = "";
            // Newest counts come first. Registers counted at the same moment are ordered by
            // register number.
            sqlS = "SELECT * FROM PosCounted WHERE Company=@Company ORDER BY CountDate DESC, KasseNo";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sqlS;

            SqlParameter paCompany = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            paCompany.Direction = ParameterDirection.Input;
            paCompany.Value = GlobalVar.ActiveId;

            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Hent alle talte kasser fra databasen, Sorteret
        /// </summary>
        /// <param name="_thisDateFrom"></param>
        /// <param name="_thisDateTo"></param>
        /// <param name="_kasseNo"></param>
        /// <param name="da">SqlDataAdapter</param>
        /// <returns>DataTable</returns>
        public DataTable GetPosCounted(DateTime _thisDateFrom, DateTime _thisDateTo, int _kasseNo, SqlDataAdapter da)
        {
            var dt = new DataTable("PosCounted");

            string sqlS = "";
            // The range is half-open: a count exactly at CountDateTo is excluded, and one exactly
            // at CountDateFrom is included.
            sqlS = "SELECT * FROM PosCounted WHERE Company=@Company AND (CountDate>=@CountDateFrom AND CountDate<@CountDateTo) AND KasseNo=@KasseNo";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sqlS;

            SqlParameter paCompany = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            paCompany.Direction = ParameterDirection.Input;
            paCompany.Value = GlobalVar.ActiveId;

            SqlParameter paCountDateFrom = da.SelectCommand.Parameters.Add("@CountDateFrom", SqlDbType.DateTime);
            paCountDateFrom.Direction = ParameterDirection.Input;
            paCountDateFrom.Value = _thisDateFrom;

            SqlParameter paCountDateTo = da.SelectCommand.Parameters.Add("@CountDateTo", SqlDbType.DateTime);
            paCountDateTo.Direction = ParameterDirection.Input;
            paCountDateTo.Value = _thisDateTo;

            SqlParameter paKasseNo = da.SelectCommand.Parameters.Add("@KasseNo", SqlDbType.Int);
            paKasseNo.Direction = ParameterDirection.Input;
            paKasseNo.Value = _kasseNo;

            da.Fill(dt);
            
            return dt;
        }

        /// <summary>
        /// Returns counts for one register made strictly after the given moment. A count stamped
        /// exactly at that moment is not returned.
        /// </summary>
        public DataTable GetPosCountedAfterThisDate(DateTime _thisDateFrom, int _kasseNo, SqlDataAdapter da)
        {
            var dt = new DataTable("PosCounted");

            string sqlS = "";
            // The comparison is strict (>), unlike the >= used in the range query above.
            sqlS = "SELECT * FROM PosCounted WHERE Company=@Company AND CountDate>@CountDateFrom AND KasseNo=@KasseNo";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sqlS;

            SqlParameter paCompany = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            paCompany.Direction = ParameterDirection.Input;
            paCompany.Value = GlobalVar.ActiveId;

            SqlParameter paCountDateFrom = da.SelectCommand.Parameters.Add("@CountDateFrom", SqlDbType.DateTime);
            paCountDateFrom.Direction = ParameterDirection.Input;
            paCountDateFrom.Value = _thisDateFrom;

            SqlParameter paKasseNo = da.SelectCommand.Parameters.Add("@KasseNo", SqlDbType.Int);
            paKasseNo.Direction = ParameterDirection.Input;
            paKasseNo.Value = _kasseNo;

            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Returns at most one row, the register's newest count. If the register has never been
        /// counted, the table is empty. If two counts share the newest CountDate, which one comes
        /// back is not fixed.
        /// </summary>
        public DataTable GetPosCountedLatest(int _kasseNo, SqlDataAdapter da)
        {
            var dt = new DataTable("PosCounted");

            string sqlS = "";
            sqlS = "SELECT TOP 1 * FROM PosCounted WHERE Company=@Company AND KasseNo=@KasseNo ORDER BY CountDate DESC";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sqlS;

            SqlParameter paCompany = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            paCompany.Direction = ParameterDirection.Input;
            paCompany.Value = GlobalVar.ActiveId;

            SqlParameter paKasseNo = da.SelectCommand.Parameters.Add("@KasseNo", SqlDbType.Int);
            paKasseNo.Direction = ParameterDirection.Input;
            paKasseNo.Value = _kasseNo;

            da.Fill(dt);

            return dt;
        }
        #endregion 

        # region Hent alle betalinger til optælling
        /// <summary>
        /// Hent alle betalinger til optælling, Sorteret
        /// </summary>
        /// <param name="da">SqlDataAdapter</param>
        /// <returns>DataTable</returns>
        public DataTable GetPosPayTypesOptal(SqlDataAdapter da)
        {
            var dt = new DataTable("PosPayType");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Only payment types that are both marked for counting and active are returned,
            // ordered by name.
            da.SelectCommand.CommandText = "SELECT * FROM PosPayType WHERE Company=@Company AND IsCountType='1' AND IsActive='1' ORDER BY PayType";
            da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int).Value = GlobalVar.ActiveId;

            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Returns all active payment types for the company, whether or not they are counted.
        /// </summary>
        public DataTable GetPosPayTypesIsActive(SqlDataAdapter da)
        {
            var dt = new DataTable("PosPayType");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM PosPayType WHERE Company=@Company AND IsActive='1' ORDER BY PayType";
            da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int).Value = GlobalVar.ActiveId;

            da.Fill(dt);

            return dt;
        }
        #endregion 

        # region Diverse
        /// <summary>
        /// Hent alle poskasser i kasseoversigtstabellen
        /// </summary>
        /// <param name="da">SqlDataAdapter</param>
        /// <returns>DataTable</returns>
        public DataTable GetPosKasseKartAll(SqlDataAdapter da)
        {
            // Returns every register in the register overview for the active company, ordered by
            // register number.
            var dt = new DataTable("PosKasseKart");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM PosKasseKart WHERE Company=@Company ORDER BY KasseNo";
            da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int).Value = GlobalVar.ActiveId;

            da.Fill(dt);
            da.SelectCommand.CommandText = "";   // Ellers bliver den query ikke opdateret ved brug

            return dt;
        }

        /// <summary>
        /// Hent en poskasse i kasseoversigtstabellen
        /// </summary>
        /// <param name="_kasseNo">Kasse nr.</param>
        /// <param name="da">SqlDataAdapter</param>
        /// <returns>DataTable</returns>
        public DataTable GetPosKasseKartOne(int _kasseNo, SqlDataAdapter da)
        {
            // The result has either zero rows or the matching register row(s). Callers should
            // check Rows.Count before reading row 0.
            var dt = new DataTable("PosKasseKart");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM PosKasseKart WHERE Company=@Company AND KasseNo=@KasseNo ORDER BY KasseNo";
            da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int).Value = GlobalVar.ActiveId;
            da.SelectCommand.Parameters.Add("@KasseNo", SqlDbType.Int).Value = _kasseNo;

            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Calls the stored procedure dbo.Bilag_Next_No for the named number series and returns the
        /// number it gives back. On any error the message is shown to the user and 0 is returned,
        /// so 0 means failure. The initial -1 is always overwritten.
        /// </summary>
        public int Bilag_Next_No(string _bilagName, SqlDataAdapter da)
        {
            int newBilagNo = -1;

            try
            {
                // Parameters are cleared first because the adapter still carries those of the
                // previous query.
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.Parameters.Add("@navn", SqlDbType.NVarChar).Value = _bilagName;
                // After this call the adapter is left in StoredProcedure mode. Every text query in
                // this class sets CommandType back to Text for that reason.
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.SelectCommand.CommandText = "dbo.Bilag_Next_No";
                // Unlike Fill, ExecuteScalar does not open a closed connection, so the caller's
                // connection must already be open. If the procedure returns no row or NULL, the
                // int cast throws, and the catch below turns that into 0.
                newBilagNo = (int)da.SelectCommand.ExecuteScalar();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
                newBilagNo = 0;
            }

            return newBilagNo;
        }

        /// <summary>
        /// Reads the stored row(s) for the named number series without changing them. A null name
        /// is sent as an empty string.
        /// </summary>
        public DataTable GetCurrentBilag(string _bilagName, SqlDataAdapter da)
        {
            var dt = new DataTable("Bilag");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Bilag WHERE Name=@Name ";
            da.SelectCommand.Parameters.Add("@Name", SqlDbType.NVarChar).Value = _bilagName ?? "";

            da.Fill(dt);
            return dt;
        }


        /// <summary>
        /// Calls dbo.Bilag_Upd with the series name and number. Whatever the procedure returns is
        /// ignored. The method returns -1 when the call succeeds, and 0 after showing the error
        /// message when it fails.
        /// </summary>
        public int Bilag_Upd(string _bilagName, int _bilagNo, SqlDataAdapter da)
        {
            int newBilagNo = -1;

            try
            {
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.Parameters.Add("@Name", SqlDbType.NVarChar).Value = _bilagName;
                da.SelectCommand.Parameters.Add("@Bilag", SqlDbType.Int).Value = _bilagNo;
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.SelectCommand.CommandText = "dbo.Bilag_Upd";
                // Like Bilag_Next_No, this needs the caller's connection to be open already.
                da.SelectCommand.ExecuteScalar();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
                newBilagNo = 0;
            }

            return newBilagNo;
        }

        /// <summary>
        /// Hent betalingsdata for et poskort
        /// </summary>
        /// <param name="da">SqlDataAdapter</param>
        /// <returns></returns>
        public DataTable GetPosBonPayData(string _posKartId, SqlDataAdapter da)
        {
            // Returns all payment data rows for one receipt, with no Company filter. A null id is
            // sent as an empty string.
            var dt = new DataTable("PosBonPayData");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM PosBonPayData WHERE PosKartId=@PosKartId ";
            da.SelectCommand.Parameters.Add("@PosKartId", SqlDbType.NVarChar).Value = _posKartId ?? "";

            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Hent betalingsdata for et poskort og en filtype
        /// </summary>
        /// <param name="da">SqlDataAdapter</param>
        /// <returns></returns>
        public DataTable GetPosBonPayData(string _posKartId, DKEXEFileTypes _DKEXEType, SqlDataAdapter da)
        {
            // The enum is passed as its integer value, so the FileType column holds the enum's
            // numbers. Renumbering the enum would break matching with rows already stored.
            int _DKEXEType_ = (int)_DKEXEType;
            var dt = new DataTable("PosBonPayData");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM PosBonPayData WHERE PosKartId=@PosKartId AND FileType=@FileType";
            da.SelectCommand.Parameters.Add("@PosKartId", SqlDbType.NVarChar).Value = _posKartId ?? "";
            da.SelectCommand.Parameters.Add("@FileType", SqlDbType.Int).Value = _DKEXEType_;

            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Hent betalingsdata for et specifik Id og poskort
        /// </summary>
        /// <param name="da">SqlDataAdapter</param>
        /// <returns></returns>
        public DataTable GetPosBonPayData(string _Id, string _posKartId, SqlDataAdapter da)
        {
            // Both Id and PosKartId must match, within the active company.
            var dt = new DataTable("PosBonPayData");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM PosBonPayData WHERE Company=@Company AND Id=@Id AND PosKartId=@PosKartId ";
            da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int).Value = GlobalVar.ActiveId;
            da.SelectCommand.Parameters.Add("@Id", SqlDbType.NVarChar).Value = _Id ?? "";
            da.SelectCommand.Parameters.Add("@PosKartId", SqlDbType.NVarChar).Value = _posKartId ?? "";

            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Hent alle årsager til ind- eller udbetaling
        /// </summary>
        /// <param name="da">SqlDataAdapter</param>
        /// <returns></returns>
        public DataTable GetPosPayInOutCauses(int _inOrOut, SqlDataAdapter da)
        {
            // _inOrOut is matched against the Type column, so only causes of that one type are
            // returned, ordered by their text.
            var dt = new DataTable("PosPayInOutCauses");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM PosPayInOutCauses WHERE Type=@Type ORDER BY TypeText";
            da.SelectCommand.Parameters.Add("@Type", SqlDbType.Int).Value = _inOrOut;

            da.Fill(dt);

            return dt;
        }

        #endregion

        #region Implement IDisposable.

        // Do not make this method virtual.
        // A derived class should not be able
        // to override this method.

        public void Dispose()
        {
            // The class holds no unmanaged resources or owned objects, so there is nothing to
            // release. The adapter and connection belong to the caller and are left open.
            Dispose(true);
        }

        /// <summary>
        /// The parameter is kept only to follow the standard dispose pattern. Both paths do
        /// nothing.
        /// </summary>
        protected void Dispose(bool disposing)
        {
        }
        #endregion 
    }
}
