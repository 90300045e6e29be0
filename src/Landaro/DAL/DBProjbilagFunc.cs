/*
 * Gives the forms static access to project voucher data. Each method creates a DBProjbilag in a
 * using block, calls its instance method of the same name with the same arguments and returns the
 * result, so no DBProjbilag instance outlives a call. Only the failure handling differs: two
 * methods show a message box, nine pass the exception on, and the rest return a default value. The
 * DBProjbilag constructor sits outside every try, so an error raised while creating it always
 * reaches the caller, whatever the method's own catch does.
 */
namespace Landaro.DAL
{
    #region Using Directives

    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using Landaro.Utilities;

    #endregion Using Directives

    #region Global Definitions

    public class DBProjbilagFunc
    {
        #region Proj Hoveder

        public static DataTable GetAll_ProjHoveder_By_Debitor(string _debNr, int _notBilagsNr)
        {
            // The table is created before the call so that the return below has a value when the
            // call throws and the catch ends normally.
            DataTable _dtRetVal = new DataTable();
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    // _debNr and _notBilagsNr go to the data layer unchanged. Nothing is checked
                    // here, so a null or empty _debNr is left to DBProjbilag to handle.
                    _dtRetVal = db.GetAll_ProjHoveder_By_Debitor(_debNr, _notBilagsNr);
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                    // MessageBox.Show is modal, so this thread waits for the user, and the
                    // DBProjbilag is disposed only after the box is closed. The caller then gets
                    // the empty table created above.
                    MessageBox.Show("HER: " + msg);
                }
            }
            return _dtRetVal;
        }

        public static DataTable GetAll_TaskHoveder_By_Debitor(string _debNr, int _notBilagsNr)
        {
            DataTable _dtRetVal = new DataTable();
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    // This takes the same arguments and handles errors the same way as the header
                    // query above, but goes through the data layer's task-header method.
                    _dtRetVal = db.GetAll_TaskHoveder_By_Debitor(_debNr, _notBilagsNr);
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                    // The "HER: " prefix is identical in both methods, so the message text alone
                    // does not show which of the two queries failed.
                    MessageBox.Show("HER: " + msg);
                }
            }
            return _dtRetVal;
        }

        /// <summary>
        /// From here on, most failing paths only copy the exception message into a local that is
        /// never read, so errors reach neither the user nor the caller. Their result is an empty
        /// DataTable with no columns, and code that reads columns by name will fail on it. This
        /// method passes the exception on to the caller.
        /// </summary>
        public static DataTable GetAll_ProjHVD_TMP()
        {
            DataTable _dtRetVal = new DataTable();
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    _dtRetVal = db.GetAll_ProjHVD_TMP();
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                    // A bare throw keeps the original stack trace. The using block still disposes
                    // the DBProjbilag as the exception leaves the method.
                    throw;
                }
            }
            return _dtRetVal;
        }

        public static DataTable GetAll_ProjHVD()
        {
            DataTable _dtRetVal = new DataTable();
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    // Unlike GetAll_ProjHVD_TMP above, which calls a separate data-layer method, a
                    // failure here never reaches the caller.
                    _dtRetVal = db.GetAll_ProjHVD();
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                }
            }
            return _dtRetVal;
        }

        public static DataTable GetAll_TaskHVD_TMP()
        {
            DataTable _dtRetVal = new DataTable();
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    // Takes no filter. The per-project variant is GetAll_proj_TaskHVD_TMP below.
                    _dtRetVal = db.GetAll_TaskHVD_TMP();
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                }
            }
            return _dtRetVal;
        }

        public static DataTable GetAll_proj_TaskHVD_TMP(int proj_id)
        {
            DataTable _dtRetVal = new DataTable();
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    // proj_id is passed as given, so 0 or a negative id is not rejected here.
                    _dtRetVal = db.GetAll_proj_TaskHVD_TMP(proj_id);
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                }
            }
            return _dtRetVal;
        }

        public static DataTable Get_ProjHvd_Tmp_ById(int proj_id)
        {
            DataTable _dtRetVal = new DataTable();
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    // This looks up by proj_id, while Get_ProjHvd_Tmp_ByBilagsNr below looks up by
                    // proj_BilagsNr. Both return a whole DataTable rather than one row, so the
                    // caller reads the row it needs from it.
                    _dtRetVal = db.Get_ProjHvd_Tmp_ById(proj_id);
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                }
            }
            return _dtRetVal;
        }

        public static DataTable Get_ProjHvd_Tmp_ByBilagsNr(int proj_BilagsNr)
        {
            DataTable _dtRetVal = new DataTable();
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    _dtRetVal = db.Get_ProjHvd_Tmp_ByBilagsNr(proj_BilagsNr);
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                }
            }
            return _dtRetVal;
        }

        public static DataTable GetAllProjbilagHovederByType(int bilagstype, int _ProjId)
        {
            DataTable _dtRetVal = new DataTable();
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    // The arguments keep the data layer's order, type first and project id second.
                    // Swapping these two ints would still compile.
                    _dtRetVal = db.GetAllProjbilagHovederByType(bilagstype, _ProjId);
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                }
            }
            return _dtRetVal;
        }

        #endregion Proj Hoveder

        #region Proj Linier

        public static DataTable GetAll_ProjLIN_TMP()
        {
            DataTable _dtRetVal = new DataTable();
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    // This is the lines counterpart of GetAll_ProjHVD_TMP, but here a failure is
                    // swallowed rather than passed on.
                    _dtRetVal = db.GetAll_ProjLIN_TMP();
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                }
            }
            return _dtRetVal;
        }

        public static DataTable GetAll_ProjLIN()
        {
            DataTable _dtRetVal = new DataTable();
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    // The lines counterpart of GetAll_ProjHVD, with its own data-layer call.
                    _dtRetVal = db.GetAll_ProjLIN();
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                }
            }
            return _dtRetVal;
        }

        public static DataTable GetAllProjbilagLinierByType(int bilagstype, int _ProjId)
        {
            DataTable _dtRetVal = new DataTable();
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    // Same argument order as GetAllProjbilagHovederByType: bilagstype, then
                    // _ProjId.
                    _dtRetVal = db.GetAllProjbilagLinierByType(bilagstype, _ProjId);
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                }
            }
            return _dtRetVal;
        }

        public static DataTable Get_Projlin_Tmp_ById(int _projHvd_id)
        {
            DataTable _dtRetVal = new DataTable();
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    // _projHvd_id is passed on unchanged, with no check in this wrapper.
                    _dtRetVal = db.Get_Projlin_Tmp_ById(_projHvd_id);
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                }
            }
            return _dtRetVal;
        }

        #endregion Proj Linier

        #region Budget

        public static DataTable GetAll_proj_ProjBudget(int proj_id)
        {
            DataTable _dtRetVal = new DataTable();
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    // This overload takes proj_id. The parameterless overload below calls the data
                    // layer's parameterless method, and both keep the empty-table fallback.
                    _dtRetVal = db.GetAll_proj_ProjBudget(proj_id);
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                }
            }
            return _dtRetVal;
        }

        public static DataTable GetAll_proj_ProjBudget()
        {
            DataTable _dtRetVal = new DataTable();
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    _dtRetVal = db.GetAll_proj_ProjBudget();
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                }
            }
            return _dtRetVal;
        }

        public static DataTable Get_ProjBudget_ByHvdId(int _projHvd_id)
        {
            DataTable _dtRetVal = new DataTable();
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    // This rethrows, unlike Get_ProjBudgetInvoice_ByHvdId and
                    // Get_ProjWorkOrder_ByHvdId in this region, which return an empty table. Code
                    // that calls methods of both kinds has to handle both outcomes.
                    _dtRetVal = db.Get_ProjBudget_ByHvdId(_projHvd_id);
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                    throw;
                }
            }
            return _dtRetVal;
        }

        public static DataTable Get_ProjBudgetInvoice_ByHvdId(int _projHvd_id)
        {
            DataTable _dtRetVal = new DataTable();
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    // This budget-invoice query for one _projHvd_id sits between two methods that
                    // rethrow, yet a failure here is swallowed.
                    _dtRetVal = db.Get_ProjBudgetInvoice_ByHvdId(_projHvd_id);
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                }
            }
            return _dtRetVal;
        }

        public static DataTable Get_ProjInvoice_ByHvdId(int _projHvd_id)
        {
            DataTable _dtRetVal = new DataTable();
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    // Rethrows in the same way as Get_ProjBudget_ByHvdId.
                    _dtRetVal = db.Get_ProjInvoice_ByHvdId(_projHvd_id);
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                    throw;
                }
            }
            return _dtRetVal;
        }

        public static DataTable Get_ProjWorkOrder_ByHvdId(int _projHvd_id)
        {
            DataTable _dtRetVal = new DataTable();
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    // Work-order query for the same _projHvd_id. A failure gives the empty table.
                    _dtRetVal = db.Get_ProjWorkOrder_ByHvdId(_projHvd_id);
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                }
            }
            return _dtRetVal;
        }

        #endregion Budget

        #region MedArbejderSetup

        public static DataTable GetAllProjMedarbejderByProjId(int _ProjId)
        {
            DataTable _dtRetVal = new DataTable();
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    // _ProjId is passed unchanged, and a failure leaves the empty table created
                    // above.
                    _dtRetVal = db.GetAllProjMedarbejderByProjId(_ProjId);
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                }
            }
            return _dtRetVal;
        }

        #endregion MedArbejderSetup

        #region Leads

        public static DataTable GetProjbilagHoved(int bilagstype, int bilagsnr)
        {
            DataTable _dtRetVal = new DataTable();
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    // bilagstype comes before bilagsnr here, the same order the line-number and
                    // total methods below use.
                    _dtRetVal = db.GetProjbilagHoved(bilagstype, bilagsnr);
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                }
            }
            return _dtRetVal;
        }

        #endregion Leads

        /// <summary>
        /// Passes the exception on to the caller when the lookup throws. A caller that uses this
        /// as a new line number therefore never receives 0 from a failed lookup.
        /// </summary>
        public static short GetNextLinieNrProj(int bilagstype, int bilagsnr)
        {
            short _shRetVal = 0;
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    // The data layer's short result is returned as is, so the range of short
                    // limits it to 32767.
                    _shRetVal = db.GetNextLinieNrProj(bilagstype, bilagsnr);
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                    throw;
                }
            }
            return _shRetVal;
        }

        /// <summary>
        /// Field is passed straight through to the data layer to choose what gets summed. A
        /// failure is passed on to the caller as an exception, so 0.00 means a zero total.
        /// </summary>
        public static decimal GetTotalProj(int bilagstype, int bilagsnr, string Field)
        {
            // This initial value is never returned: the call either assigns the total, or the
            // exception leaves the method.
            decimal _DeRetVal = 0.00m;
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    _DeRetVal = db.GetTotalProj(bilagstype, bilagsnr, Field);
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                    throw;
                }
            }
            return _DeRetVal;
        }

        /// <summary>
        /// Same contract as GetTotalProj, but for the VAT-liable total. It also passes a failure
        /// on to the caller.
        /// </summary>
        public static decimal GetMomspligtigTotalProj(int bilagstype, int bilagsnr, string Field)
        {
            decimal _DeRetVal = 0.00m;
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    // Takes the same bilagstype, bilagsnr and Field as GetTotalProj, so both
                    // totals can be fetched with one set of arguments, and both fail the same way.
                    _DeRetVal = db.GetMomspligtigTotalProj(bilagstype, bilagsnr, Field);
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                    throw;
                }
            }
            return _DeRetVal;
        }

        /// <summary>
        /// Returns true only if the data layer reported success. Any exception is passed on to the
        /// caller.
        /// </summary>
        public static bool MoveToFinishToArcive(int bilagsnr)
        {
            bool _boRetVal = false;
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    _boRetVal = db.MoveToFinishToArcive(bilagsnr);
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                    throw;
                }
                // The return sits inside the using block. The DBProjbilag is still disposed after
                // the value is read and before control reaches the caller.
                return _boRetVal;
            }
        }

        /// <summary>
        /// Same as the overload above, with the voucher type also passed on to the data layer,
        /// except that any exception gives false.
        /// </summary>
        public static bool MoveToFinishToArcive(int bilagsnr, int _bilagsType)
        {
            bool _boRetVal = false;
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    // The voucher type goes to the data layer's two-argument overload as
                    // _bilagsType.
                    _boRetVal = db.MoveToFinishToArcive(bilagsnr, _bilagsType);
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                }
                // A false result from the data layer and a swallowed exception both end here as
                // false, and the caller cannot tell which one happened.
                return _boRetVal;
            }
        }

        public static bool SletTempBilagProj(int bilagstype, int bilagsnr)
        {
            bool _boRetVal = false;
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    // The arguments follow the order of the other voucher methods, type first and
                    // then number. false comes back both when the data layer returns false and
                    // when it throws.
                    _boRetVal = db.SletTempBilagProj(bilagstype, bilagsnr);
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                }
                return _boRetVal;
            }
        }

        #region Projtype

        /// <summary>
        /// GetAll_Arter, GetAll_ArterUse and GetAll_ArterInvoice each call their own data-layer
        /// query and share the empty-table fallback.
        /// </summary>
        public static DataTable GetAll_Arter()
        {
            DataTable _dtRetVal = new DataTable();
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    _dtRetVal = db.GetAll_Arter();
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                }
            }
            return _dtRetVal;
        }

        public static DataTable GetAll_ArterUse()
        {
            DataTable _dtRetVal = new DataTable();
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    _dtRetVal = db.GetAll_ArterUse();
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                }
            }
            return _dtRetVal;
        }

        public static DataTable GetAll_ArterInvoice()
        {
            DataTable _dtRetVal = new DataTable();
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    _dtRetVal = db.GetAll_ArterInvoice();
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                }
            }
            return _dtRetVal;
        }

        /// <summary>
        /// Starts at 1; if the call throws, the exception is passed on to the caller. A failure
        /// therefore never hands out id 1 in place of a real id.
        /// </summary>
        public static int get_next_art_id()
        {
            int _shRetVal = 1;
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    // The id comes straight from the data layer. This wrapper adds nothing to it,
                    // so the numbering rule lies in DBProjbilag.get_next_art_id.
                    _shRetVal = db.get_next_art_id();
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                    throw;
                }
            }
            return _shRetVal;
        }

        /// <summary>
        /// GetAll_ProjTaskType and GetAll_TaskTypes call different data-layer methods despite their
        /// close names.
        /// </summary>
        public static DataTable GetAll_ProjTaskType()
        {
            DataTable _dtRetVal = new DataTable();
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    _dtRetVal = db.GetAll_ProjTaskType();
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                }
            }
            return _dtRetVal;
        }

        public static DataTable GetAll_ProjTypes()
        {
            DataTable _dtRetVal = new DataTable();
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    // Goes through the data layer's GetAll_ProjTypes. A failure gives the empty
                    // table.
                    _dtRetVal = db.GetAll_ProjTypes();
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                }
            }
            return _dtRetVal;
        }

        public static DataTable GetAll_TaskTypes()
        {
            DataTable _dtRetVal = new DataTable();
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    _dtRetVal = db.GetAll_TaskTypes();
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                }
            }
            return _dtRetVal;
        }

        /// <summary>
        /// Same handling of failures as get_next_art_id: the exception is passed on to the
        /// caller.
        /// </summary>
        public static int get_next_type_id()
        {
            int _shRetVal = 1;
            using (DBProjbilag db = new DBProjbilag())
            {
                try
                {
                    // Follows the same pattern as get_next_art_id, but through the data layer's
                    // get_next_type_id. The starting value of 1 above is therefore never returned.
                    _shRetVal = db.get_next_type_id();
                }
                catch (Exception fejl)
                {
                    string msg = fejl.Message;
                    throw;
                }
            }
            return _shRetVal;
        }

        #endregion Projtype
    }

    #endregion Global Definitions
}
