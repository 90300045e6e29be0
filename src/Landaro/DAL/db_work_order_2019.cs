/*
 * Reads work order headers from OPGHVD_TMP and task types from ProjTaskTypes for the company in
 * GlobalVar.ActiveId, and maps each row into a model object with a fixed default for every column
 * that is DBNull. Each query method builds a parameterized SqlCommand on the caller's db_conn.cn,
 * opens a reader inside nested using blocks, and converts rows one at a time inside a per-row
 * try/catch that reports failures to Log_files.Error_log_email. The two list methods collect every
 * row that converts. The two single-header methods return the last row that converts, or an empty
 * WO_header. No method depends on another having run first, so they can be called in any order,
 * provided the connection is open and has no other reader on it.
 */
using System;
using System.Data.SqlClient;
using Landaro.Utilities;
using System.Collections.Generic;
using wo_class_library;

namespace Landaro.DAL
{
    /// <summary>
    /// Reads work orders and task types from OPGHVD_TMP and ProjTaskTypes, always filtered by
    /// GlobalVar.ActiveId. The instance holds no state of its own, and every query runs on the
    /// connection the caller passes in.
    /// </summary>
    public class db_work_order_2019 : IDisposable
    {
        /// <summary>
        /// The constructor does nothing, so an instance needs no setup before a query method is
        /// called. Because no method reads or writes an instance field, one instance can serve any
        /// number of calls, or a new one can be made for each call.
        /// </summary>
        public db_work_order_2019()
        {
        }

        /// <summary>
        /// Returns the overview list of work orders for the active company through the caller's
        /// open connection. The list is empty, never null, when there are no rows.
        /// </summary>
        public List<WO_listview> get_all_opghvd_tmp(db_conn conn)
        {
            // The list is created before the query runs. An empty result, or one where every row
            // fails to convert, therefore still returns an empty list rather than null. Errors
            // thrown outside the row loop, such as a closed connection or a SQL error from
            // ExecuteReader, are not caught in this method and reach the caller.
            List<WO_listview> model = new List<WO_listview>();

            // Only BilagsType 0 rows for the active company are returned. The newest planned start
            // date comes first, then BilagsNr ascending. The column list must cover every name the
            // reader uses below.
            string sql_string = "SELECT Id, Company,BilagsType, BilagsNr, Locked, LockedBy, BilagsDato, LeveringsDato, FakKundeNr, FakKundeNavn, FakKundeAdr1, FakKundePostNr, FakKundeBy " +
                                ", LevKundeNr, LevKundeNavn, LevKundeAtt, LevKundeAdr1, LevKundePostNr, LevKundeBy, Subtotal, PDFEmail, KundeReference, OpgTitle, OpgBeskrivelse " +
                                ", OpgInternTxt, OpgPlanStartDate, OpgPlanSlutDate, proj_no, CreatedFrom, sync_to_mobil, OpgStatus, OpgAnsvarlig, ProjType, department " +
                                          "FROM OPGHVD_TMP WHERE Company = @company AND BilagsType = 0 " +
                                          "ORDER BY OpgPlanStartDate DESC, BilagsNr ";
            // conn.cn must be an open connection, and no other reader may be open on it, because
            // ExecuteReader needs both.
            using (SqlCommand cmd = new SqlCommand(sql_string, conn.cn))
            {
                // The company comes from global state rather than from a parameter, so the result
                // depends on which company is active when the call is made.
                cmd.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
                // The reader is closed when the using block ends, including when an exception
                // escapes the loop. That frees conn.cn for the caller's next command. An exception
                // from ExecuteReader itself propagates after the command has been disposed.
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    // Rows are appended in the order the query returns them, so the list keeps the
                    // query's sort. For example, two orders with the same plan start date and
                    // BilagsNr 7 and 3 come out as 3 first, then 7.
                    while (reader.Read())
                    {
                        // The try covers a single row. A bad value in one row loses only that row,
                        // and the reader stays valid, so the next Read moves on to the following
                        // row.
                        try
                        {
                            // Every column falls back to a default when it is DBNull. A value of
                            // an unexpected type still makes its cast throw and lands in the catch
                            // below. Here the text columns go through Convert.ToString, which
                            // accepts any type, while numbers, flags and plan dates use direct
                            // casts that need the exact column type. Missing plan dates default to
                            // the current time, not to DateTime.MinValue.
                            WO_listview new_model = new WO_listview()
                            {
                                Id = reader["id"] != System.DBNull.Value ? (int)reader["id"] : 0,
                                Company = reader["Company"] != System.DBNull.Value ? (int)reader["Company"] : GlobalVar.ActiveId,
                                BilagsType = reader["BilagsType"] != System.DBNull.Value ? (int)reader["BilagsType"] : 0,
                                BilagsNr = reader["BilagsNr"] != System.DBNull.Value ? (int)reader["BilagsNr"] : 0,
                                Locked = reader["Locked"] != System.DBNull.Value ? (bool)reader["Locked"] : false,
                                LockedBy = reader["LockedBy"] != System.DBNull.Value ? Convert.ToString(reader["LockedBy"]) : ""
                                ,
                                BilagsDato = reader["BilagsDato"] != System.DBNull.Value ? Convert.ToDateTime(reader["BilagsDato"]) : DateTime.MinValue,
                                LeveringsDato = reader["LeveringsDato"] != System.DBNull.Value ? Convert.ToDateTime(reader["LeveringsDato"]) : DateTime.MinValue,
                                FakKundeNr = reader["FakKundeNr"] != System.DBNull.Value ? Convert.ToString(reader["FakKundeNr"]) : "",
                                FakKundeNavn = reader["FakKundeNavn"] != System.DBNull.Value ? Convert.ToString(reader["FakKundeNavn"]) : "",
                                FakKundeAdr1 = reader["FakKundeAdr1"] != System.DBNull.Value ? Convert.ToString(reader["FakKundeAdr1"]) : "",
                                FakKundePostNr = reader["FakKundePostNr"] != System.DBNull.Value ? Convert.ToString(reader["FakKundePostNr"]) : "",
                                FakKundeBy = reader["FakKundeBy"] != System.DBNull.Value ? Convert.ToString(reader["FakKundeBy"]) : "",
                                
                                LevKundeNr = reader["LevKundeNr"] != System.DBNull.Value ? Convert.ToString(reader["LevKundeNr"]) : "",
                                LevKundeNavn = reader["LevKundeNavn"] != System.DBNull.Value ? Convert.ToString(reader["LevKundeNavn"]) : "",
                                LevKundeAtt = reader["LevKundeAtt"] != System.DBNull.Value ? Convert.ToString(reader["LevKundeAtt"]) : "",
                                LevKundeAdr1 = reader["LevKundeAdr1"] != System.DBNull.Value ? Convert.ToString(reader["LevKundeAdr1"]) : "",
                                LevKundePostNr = reader["LevKundePostNr"] != System.DBNull.Value ? Convert.ToString(reader["LevKundePostNr"]) : "",
                                LevKundeBy = reader["LevKundeBy"] != System.DBNull.Value ? Convert.ToString(reader["LevKundeBy"]) : "",

                                Subtotal = reader["Subtotal"] != System.DBNull.Value ? (decimal)reader["Subtotal"] : 0,

                                PDFEmail = reader["PDFEmail"] != System.DBNull.Value ? Convert.ToString(reader["PDFEmail"]) : "",
                                KundeReference = reader["KundeReference"] != System.DBNull.Value ? Convert.ToString(reader["KundeReference"]) : "",
                                OpgTitle = reader["OpgTitle"] != System.DBNull.Value ? Convert.ToString(reader["OpgTitle"]) : "",
                                OpgBeskrivelse = reader["OpgBeskrivelse"] != System.DBNull.Value ? Convert.ToString(reader["OpgBeskrivelse"]) : "",
                                OpgInternTxt = reader["OpgInternTxt"] != System.DBNull.Value ? Convert.ToString(reader["OpgInternTxt"]) : "",

                                OpgPlanStartDate = reader["OpgPlanStartDate"] != System.DBNull.Value ? (DateTime)reader["OpgPlanStartDate"] : DateTime.Now,
                                OpgPlanSlutDate = reader["OpgPlanSlutDate"] != System.DBNull.Value ? (DateTime)reader["OpgPlanSlutDate"] : DateTime.Now,
                                proj_no = reader["proj_no"] != System.DBNull.Value ? (int)reader["proj_no"] : 0,
                                CreatedFrom = reader["CreatedFrom"] != System.DBNull.Value ? (int)reader["CreatedFrom"] : 0,
                                sync_to_mobil = reader["sync_to_mobil"] != System.DBNull.Value ? (bool)reader["sync_to_mobil"] : false,
                                OpgStatus = reader["OpgStatus"] != System.DBNull.Value ? (int)reader["OpgStatus"] : 0,
                                OpgAnsvarlig = reader["OpgAnsvarlig"] != System.DBNull.Value ? (int)reader["OpgAnsvarlig"] : 0,
                                ProjType = reader["ProjType"] != System.DBNull.Value ? (int)reader["ProjType"] : 0,
                                department = reader["department"] != System.DBNull.Value ? (int)reader["department"] : 0

                            };

                            // This line is reached only after the whole initializer has succeeded,
                            // so the list never holds a half-filled WO_listview. A row whose cast
                            // throws part way through is dropped entirely.
                            model.Add(new_model);
                        }

                        catch (Exception e)
                        {
                            // A row that fails to convert is logged and skipped rather than
                            // aborting the read, so the returned list holds only the rows that
                            // loaded. The second argument is the current time as text with slashes
                            // and spaces turned into underscores and colons removed, e.g.
                            // "3/14/2019 9:05:07 AM" becomes "3_14_2019_9_0507_AM".
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_work_order_2019.cs get_all_opghvd_tmp (#db_call list)", e, "");
                        }

                }
                }
            }


            // The command and reader are already disposed at this point, but conn.cn is left open.
            // Its lifetime stays with the caller.
            return model;
        }


       

        /// <summary>
        /// Loads the full work order header with the given id for the active company. The caller's
        /// connection must already be open.
        /// </summary>
        public WO_header get_single_opghvd_tmp(int wo_head_id, db_conn conn)
        {
            // This empty header is what the caller gets both when no row matches and when the row
            // fails to convert. The result is therefore never null, and those two cases return the
            // same kind of object.
            WO_header model = new WO_header();

            // SELECT * means every column the initializer below reads by name must exist in
            // OPGHVD_TMP. A missing or renamed column throws inside the try and is only logged.
            // The Company filter means an id that belongs to another company returns the empty
            // header.
            string sql_string = "SELECT * FROM OPGHVD_TMP WHERE Company = @company" +
                                          " AND id = @id" +
                                          " ORDER BY OpgPlanStartDate DESC, BilagsNr ";
            // The same preconditions as in get_all_opghvd_tmp apply: conn.cn must be open and must
            // have no other reader open on it. Only the command and reader are disposed here,
            // never the connection.
            using (SqlCommand cmd = new SqlCommand(sql_string, conn.cn))
            {
                // GlobalVar.ActiveId is read at the moment of the call. If the active company
                // changes between two calls with the same id, the second call can return the empty
                // header.
                cmd.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
                // The id is passed as a parameter, never spliced into the SQL text.
                cmd.Parameters.AddWithValue("@id", wo_head_id);
                // The ORDER BY only matters if several rows share the id. Since the last row read
                // wins, that would be the row with the earliest plan start date, and among equal
                // dates the highest BilagsNr.
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    // The loop reads to the end of the result instead of stopping after the first
                    // row, so every matching row is converted in turn.
                    while (reader.Read())
                    {
                        // Unlike the list method, this initializer casts text columns with
                        // (string) and dates with (DateTime), which require the exact column type.
                        // For example, a numeric FakKundeNr would throw InvalidCastException here,
                        // while Convert.ToString accepts it in the list method. Short fields such
                        // as FakKundeGruppe and BetalBetNr unbox only from a smallint column, and
                        // decimal fields need a decimal or money column. A DBNull Valuta takes
                        // GlobalVar.ActiveStdValuta. DBNull plan dates become DateTime.MinValue
                        // here, not DateTime.Now as in the list.
                        try
                        {
                            // The model is replaced on every row read, so if more than one row
                            // matched, the last one read would win. If no row matches, or the only
                            // row fails to convert, the caller gets the empty WO_header created
                            // above, not null.
                            model = new WO_header()
                            {
                                Id = reader["Id"] != DBNull.Value ? (int)reader["Id"] : 0,
                                Company = reader["Company"] != DBNull.Value ? (int)reader["Company"] : GlobalVar.ActiveId,
                                BilagsType = reader["BilagsType"] != DBNull.Value ? (int)reader["BilagsType"] : 0,
                                BilagsNr = reader["BilagsNr"] != DBNull.Value ? (int)reader["BilagsNr"] : 0,
                                Locked = reader["Locked"] != DBNull.Value ? (bool)reader["Locked"] : false,
                                LockedBy = reader["LockedBy"] != DBNull.Value ? (string)reader["LockedBy"] : "",
                                BilagsDato = reader["BilagsDato"] != DBNull.Value ? (DateTime)reader["BilagsDato"] : DateTime.MinValue,
                                ForfaldsDato = reader["ForfaldsDato"] != DBNull.Value ? (DateTime)reader["ForfaldsDato"] : DateTime.MinValue,
                                LeveringsDato = reader["LeveringsDato"] != DBNull.Value ? (DateTime)reader["LeveringsDato"] : DateTime.MinValue,
                                MomsKode = reader["MomsKode"] != DBNull.Value ? (int)reader["MomsKode"] : 0,
                                StdMomsKtoNr = reader["StdMomsKtoNr"] != DBNull.Value ? (int)reader["StdMomsKtoNr"] : 0,

                                FakKundeNr = reader["FakKundeNr"] != DBNull.Value ? (string)reader["FakKundeNr"] : "",
                                FakKundeNavn = reader["FakKundeNavn"] != DBNull.Value ? (string)reader["FakKundeNavn"] : "",
                                FakKundeAtt = reader["FakKundeAtt"] != DBNull.Value ? (string)reader["FakKundeAtt"] : "",
                                FakKundeAdr1 = reader["FakKundeAdr1"] != DBNull.Value ? (string)reader["FakKundeAdr1"] : "",
                                FakKundeAdr2 = reader["FakKundeAdr2"] != DBNull.Value ? (string)reader["FakKundeAdr2"] : "",
                                FakKundePostNr = reader["FakKundePostNr"] != DBNull.Value ? (string)reader["FakKundePostNr"] : "",
                                FakKundeBy = reader["FakKundeBy"] != DBNull.Value ? (string)reader["FakKundeBy"] : "",
                                FakKundeGruppe = reader["FakKundeGruppe"] != DBNull.Value ? (short)reader["FakKundeGruppe"] : (short)0,
                                FakKundeFinansKonto = reader["FakKundeFinansKonto"] != DBNull.Value ? (string)reader["FakKundeFinansKonto"] : "",
                                FakKundeDim = reader["FakKundeDim"] != DBNull.Value ? (string)reader["FakKundeDim"] : "",

                                LevKundeNr = reader["LevKundeNr"] != DBNull.Value ? (string)reader["LevKundeNr"] : "",
                                LevKundeNavn = reader["LevKundeNavn"] != DBNull.Value ? (string)reader["LevKundeNavn"] : "",
                                LevKundeAtt = reader["LevKundeAtt"] != DBNull.Value ? (string)reader["LevKundeAtt"] : "",
                                LevKundeAdr1 = reader["LevKundeAdr1"] != DBNull.Value ? (string)reader["LevKundeAdr1"] : "",
                                LevKundeAdr2 = reader["LevKundeAdr2"] != DBNull.Value ? (string)reader["LevKundeAdr2"] : "",
                                LevKundePostNr = reader["LevKundePostNr"] != DBNull.Value ? (string)reader["LevKundePostNr"] : "",
                                LevKundeBy = reader["LevKundeBy"] != DBNull.Value ? (string)reader["LevKundeBy"] : "",
                                LevKundeGruppe = reader["LevKundeGruppe"] != DBNull.Value ? (short)reader["LevKundeGruppe"] : (short)0,

                                DebPrisKode = reader["DebPrisKode"] != DBNull.Value ? (string)reader["DebPrisKode"] : "",
                                BetalBetNr = reader["BetalBetNr"] != DBNull.Value ? (short)reader["BetalBetNr"] : (short)0,
                                BetalBetTxt = reader["BetalBetTxt"] != DBNull.Value ? (string)reader["BetalBetTxt"] : "",
                                Levering = reader["Levering"] != DBNull.Value ? (string)reader["Levering"] : "",
                                OrdreNr = reader["OrdreNr"] != DBNull.Value ? (int)reader["OrdreNr"] : 0,
                                Valuta = reader["Valuta"] != DBNull.Value ? (string)reader["Valuta"] : GlobalVar.ActiveStdValuta,
                                Kurs = reader["Kurs"] != DBNull.Value ? (decimal)reader["Kurs"] : 0,

                                Subtotal = reader["Subtotal"] != DBNull.Value ? (decimal)reader["Subtotal"] : 0,
                                BundRabatPct = reader["BundRabatPct"] != DBNull.Value ? (decimal)reader["BundRabatPct"] : 0,
                                Fragt = reader["Fragt"] != DBNull.Value ? (decimal)reader["Fragt"] : 0,
                                Momspligtigt = reader["Momspligtigt"] != DBNull.Value ? (decimal)reader["Momspligtigt"] : 0,
                                MomsPct = reader["MomsPct"] != DBNull.Value ? (decimal)reader["MomsPct"] : 0,
                                Moms = reader["Moms"] != DBNull.Value ? (decimal)reader["Moms"] : 0,
                                Ialt = reader["Ialt"] != DBNull.Value ? (decimal)reader["Ialt"] : 0,

                                Alfa1 = reader["Alfa1"] != DBNull.Value ? (string)reader["Alfa1"] : "",
                                Alfa2 = reader["Alfa2"] != DBNull.Value ? (string)reader["Alfa2"] : "",
                                Alfa3 = reader["Alfa3"] != DBNull.Value ? (string)reader["Alfa3"] : "",

                                VægtIalt = reader["VægtIalt"] != DBNull.Value ? (decimal)reader["VægtIalt"] : 0,
                                TransaktionsArt = reader["TransaktionsArt"] != DBNull.Value ? (string)reader["TransaktionsArt"] : "",
                                TransportMåde = reader["TransportMåde"] != DBNull.Value ? (string)reader["TransportMåde"] : "",

                                ProjNr = reader["ProjNr"] != DBNull.Value ? (int)reader["ProjNr"] : 0,
                                KontantRabat = reader["KontantRabat"] != DBNull.Value ? (decimal)reader["KontantRabat"] : 0,
                                EkspNr = reader["EkspNr"] != DBNull.Value ? (string)reader["EkspNr"] : "",
                                Kasse = reader["Kasse"] != DBNull.Value ? (string)reader["Kasse"] : "",
                                PBSNr = reader["PBSNr"] != DBNull.Value ? (string)reader["PBSNr"] : "",
                                EDato = reader["EDato"] != DBNull.Value ? (DateTime)reader["EDato"] : DateTime.MinValue,

                                PDFviaEmail = reader["PDFviaEmail"] != DBNull.Value ? (bool)reader["PDFviaEmail"] : false,
                                PDFEmail = reader["PDFEmail"] != DBNull.Value ? (string)reader["PDFEmail"] : "",

                                ReportFile_Id = reader["ReportFile_Id"] != DBNull.Value ? (int)reader["ReportFile_Id"] : 0,

                                Betalingskontrol = reader["Betalingskontrol"] != DBNull.Value ? (string)reader["Betalingskontrol"] : "",
                                FIK_ID = reader["FIK_ID"] != DBNull.Value ? (string)reader["FIK_ID"] : "",

                                EANNr = reader["EANNr"] != DBNull.Value ? (string)reader["EANNr"] : "",
                                EANKontakt = reader["EANKontakt"] != DBNull.Value ? (string)reader["EANKontakt"] : "",
                                KundeReference = reader["KundeReference"] != DBNull.Value ? (string)reader["KundeReference"] : "",
                                OrdreReference = reader["OrdreReference"] != DBNull.Value ? (string)reader["OrdreReference"] : "",
                                FinansKontoNo = reader["FinansKontoNo"] != DBNull.Value ? (string)reader["FinansKontoNo"] : "",

                                OrdreStatus = reader["OrdreStatus"] != DBNull.Value ? (string)reader["OrdreStatus"] : "",
                                OpgTitle = reader["OpgTitle"] != DBNull.Value ? (string)reader["OpgTitle"] : "",
                                OpgBeskrivelse = reader["OpgBeskrivelse"] != DBNull.Value ? (string)reader["OpgBeskrivelse"] : "",
                                OpgLoesning = reader["OpgLoesning"] != DBNull.Value ? (string)reader["OpgLoesning"] : "",
                                OpgInternTxt = reader["OpgInternTxt"] != DBNull.Value ? (string)reader["OpgInternTxt"] : "",

                                OpgStatus = reader["OpgStatus"] != DBNull.Value ? (int)reader["OpgStatus"] : 0,
                                OpgCreatedDate = reader["OpgCreatedDate"] != DBNull.Value ? (DateTime)reader["OpgCreatedDate"] : DateTime.MinValue,
                                OpgPlanStartDate = reader["OpgPlanStartDate"] != DBNull.Value ? (DateTime)reader["OpgPlanStartDate"] : DateTime.MinValue,
                                OpgPlanSlutDate = reader["OpgPlanSlutDate"] != DBNull.Value ? (DateTime)reader["OpgPlanSlutDate"] : DateTime.MinValue,
                                OpgPlanTo = reader["OpgPlanTo"] != DBNull.Value ? (string)reader["OpgPlanTo"] : "",
                                OpgCreatedBy = reader["OpgCreatedBy"] != DBNull.Value ? (string)reader["OpgCreatedBy"] : "",
                                OpgAnsvarlig = reader["OpgAnsvarlig"] != DBNull.Value ? (int)reader["OpgAnsvarlig"] : 0,

                                c_date = reader["c_date"] != DBNull.Value ? (DateTime)reader["c_date"] : DateTime.MinValue,
                                c_by = reader["c_by"] != DBNull.Value ? (int)reader["c_by"] : 0,
                                m_date = reader["m_date"] != DBNull.Value ? (DateTime)reader["m_date"] : DateTime.MinValue,
                                m_by = reader["m_by"] != DBNull.Value ? (int)reader["m_by"] : 0,

                                ProjType = reader["ProjType"] != DBNull.Value ? (int)reader["ProjType"] : 0,
                                OIO_invoice = reader["OIO_invoice"] != DBNull.Value ? (bool)reader["OIO_invoice"] : false,
                                print_invoice = reader["print_invoice"] != DBNull.Value ? (bool)reader["print_invoice"] : false,
                                FakKundeLand = reader["FakKundeLand"] != DBNull.Value ? (string)reader["FakKundeLand"] : "",
                                art_id = reader["art_id"] != DBNull.Value ? (int)reader["art_id"] : 0,

                                proj_no = reader["proj_no"] != DBNull.Value ? (int)reader["proj_no"] : 0,
                                proj_hvd_id = reader["proj_hvd_id"] != DBNull.Value ? (int)reader["proj_hvd_id"] : 0,
                                CreatedFrom = reader["CreatedFrom"] != DBNull.Value ? (int)reader["CreatedFrom"] : 0,
                                sync_to_mobil= reader["sync_to_mobil"] != DBNull.Value ? (bool)reader["sync_to_mobil"] : false,
                                is_sync_to_mobil = reader["is_sync_to_mobil"] != DBNull.Value ? (bool)reader["is_sync_to_mobil"] : false,
                                mobil_id= reader["mobil_id"] != DBNull.Value ? (string)reader["mobil_id"] : "",
                                Alfa4 = reader["Alfa4"] != DBNull.Value ? (string)reader["Alfa4"] : "",
                                Alfa5 = reader["Alfa5"] != DBNull.Value ? (string)reader["Alfa5"] : "",
                                is_fixed_price = reader["is_fixed_price"] != DBNull.Value ? (bool)reader["is_fixed_price"] : false,

                                material_price = reader["material_price"] != DBNull.Value ? (decimal)reader["material_price"] : 0,
                                ydelser_price = reader["ydelser_price"] != DBNull.Value ? (decimal)reader["ydelser_price"] : 0,
                                fixed_price = reader["fixed_price"] != DBNull.Value ? (decimal)reader["fixed_price"] : 0,

                                excise_tax_hvd = reader["excise_tax_hvd"] != DBNull.Value ? (decimal)reader["excise_tax_hvd"] : 0,
                                excise_tax_hvd_RV = reader["excise_tax_hvd_RV"] != DBNull.Value ? (decimal)reader["excise_tax_hvd_RV"] : 0,


                                Dim = reader["Dim"] != DBNull.Value ? (string)reader["Dim"] : "",
                                department = reader["department"] != DBNull.Value ? (int)reader["department"] : 0,
                                tax_code = reader["tax_code"] != DBNull.Value ? (int)reader["tax_code"] : 0
                            };

                        }

                        catch (Exception e)
                        {
                            // A conversion failure is logged and the loop goes on. The model then
                            // keeps whatever was assigned before, which is the empty header when
                            // the first row fails.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_work_order_2019.cs get_single_opghvd_tmp (#db_call list)", e, "");
                        }

                    }
                }
            }


            // The method returns the last header that converted, or the empty header from the
            // start of the method. Conversion errors never reach the caller; only errors from
            // building or running the command do.
            return model;
        }

        /// <summary>
        /// Loads a single work order header like the method above, but fills only the overview
        /// columns plus the c_/m_ audit fields. Without a match it returns an empty WO_header.
        /// </summary>
        public WO_header get_single_opghvd_tmp____(int wo_head_id, db_conn conn)
        {
            // As in get_single_opghvd_tmp, this empty header is the fallback for a missing id, an
            // id from another company, and a row that fails to convert alike.
            WO_header model = new WO_header();

            // This query lists its columns explicitly, so every reader["..."] name below must
            // appear in this list as well.
            string sql_string = "SELECT Id, Company,BilagsType, BilagsNr, Locked, LockedBy, BilagsDato, " +
                                "LeveringsDato, FakKundeNr, FakKundeNavn, FakKundeAdr1, FakKundePostNr, FakKundeBy, LevKundeNr, LevKundeNavn, LevKundeAtt, LevKundeAdr1, LevKundePostNr, LevKundeBy, Subtotal, PDFEmail, KundeReference, OpgTitle, OpgBeskrivelse, OpgInternTxt, OpgPlanStartDate, OpgPlanSlutDate, proj_no, CreatedFrom, sync_to_mobil, OpgStatus, OpgAnsvarlig, ProjType, department, c_date, c_by, m_date, m_by " +
                                          "FROM OPGHVD_TMP WHERE Company = @company" +
                                         " AND id = @id" +
                                          " ORDER BY OpgPlanStartDate DESC, BilagsNr ";
            // The command runs on the caller's connection. The connection must be open, with no
            // other reader active, before this method is called.
            using (SqlCommand cmd = new SqlCommand(sql_string, conn.cn))
            {
                // Filtering on the active company means an id belonging to another company matches
                // no row, and the empty header is returned.
                cmd.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
                // The id is bound as an int parameter. AddWithValue infers the SQL type from the
                // CLR type of wo_head_id.
                cmd.Parameters.AddWithValue("@id", wo_head_id);
                // A failure in ExecuteReader is not caught here and propagates to the caller once
                // the command is disposed.
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    // As in the full-header method, a later matching row would replace an earlier
                    // one. With this ORDER BY, the earliest plan start date wins.
                    while (reader.Read())
                    {
                            
                        // Text and date fields use direct casts here too, so a column type other
                        // than the one expected throws and the row is dropped. The same DBNull
                        // plan date becomes DateTime.MinValue here but DateTime.Now in
                        // get_all_opghvd_tmp, so the two methods can show different dates for the
                        // same row.
                        try
                        {
                            // Only the columns named in the query above can be read here. Reading
                            // any other column name throws, and the catch only logs it. Fields not
                            // set in this initializer keep their WO_header defaults.
                            model = new WO_header()
                            {
                                Id = reader["Id"] != System.DBNull.Value ? (int)reader["Id"] : 0,
                                Company = reader["Company"] != System.DBNull.Value ? (int)reader["Company"] : GlobalVar.ActiveId,
                                BilagsType = reader["BilagsType"] != System.DBNull.Value ? (int)reader["BilagsType"] : 0,
                                BilagsNr = reader["BilagsNr"] != System.DBNull.Value ? (int)reader["BilagsNr"] : 0,
                                Locked = reader["Locked"] != System.DBNull.Value ? (bool)reader["Locked"] : false,
                                LockedBy = reader["LockedBy"] != System.DBNull.Value ? (string)reader["LockedBy"] : "",
                                BilagsDato = reader["BilagsDato"] != System.DBNull.Value ? (DateTime)reader["BilagsDato"] : DateTime.MinValue,
                                LeveringsDato = reader["LeveringsDato"] != System.DBNull.Value ? (DateTime)reader["LeveringsDato"] : DateTime.MinValue,
                                FakKundeNr = reader["FakKundeNr"] != System.DBNull.Value ? (string)reader["FakKundeNr"] : "",
                                FakKundeNavn = reader["FakKundeNavn"] != System.DBNull.Value ? (string)reader["FakKundeNavn"] : "",
                                FakKundeAdr1 = reader["FakKundeAdr1"] != System.DBNull.Value ? (string)reader["FakKundeAdr1"] : "",
                                FakKundePostNr = reader["FakKundePostNr"] != System.DBNull.Value ? (string)reader["FakKundePostNr"] : "",
                                FakKundeBy = reader["FakKundeBy"] != System.DBNull.Value ? (string)reader["FakKundeBy"] : "",

                                LevKundeNr = reader["LevKundeNr"] != System.DBNull.Value ? (string)reader["LevKundeNr"] : "",
                                LevKundeNavn = reader["LevKundeNavn"] != System.DBNull.Value ? (string)reader["LevKundeNavn"] : "",
                                LevKundeAtt = reader["LevKundeAtt"] != System.DBNull.Value ? (string)reader["LevKundeAtt"] : "",
                                LevKundeAdr1 = reader["LevKundeAdr1"] != System.DBNull.Value ? (string)reader["LevKundeAdr1"] : "",
                                LevKundePostNr = reader["LevKundePostNr"] != System.DBNull.Value ? (string)reader["LevKundePostNr"] : "",
                                LevKundeBy = reader["LevKundeBy"] != System.DBNull.Value ? (string)reader["LevKundeBy"] : "",

                                Subtotal = reader["Subtotal"] != System.DBNull.Value ? (decimal)reader["Subtotal"] : 0,

                                PDFEmail = reader["PDFEmail"] != System.DBNull.Value ? (string)reader["PDFEmail"] : "",
                                KundeReference = reader["KundeReference"] != System.DBNull.Value ? (string)reader["KundeReference"] : "",
                                OpgTitle = reader["OpgTitle"] != System.DBNull.Value ? (string)reader["OpgTitle"] : "",
                                OpgBeskrivelse = reader["OpgBeskrivelse"] != System.DBNull.Value ? (string)reader["OpgBeskrivelse"] : "",
                                OpgInternTxt = reader["OpgInternTxt"] != System.DBNull.Value ? (string)reader["OpgInternTxt"] : "",

                                OpgStatus = reader["OpgStatus"] != System.DBNull.Value ? (int)reader["OpgStatus"] : 0,

                                OpgPlanStartDate = reader["OpgPlanStartDate"] != System.DBNull.Value ? (DateTime)reader["OpgPlanStartDate"] : DateTime.MinValue,
                                OpgPlanSlutDate = reader["OpgPlanSlutDate"] != System.DBNull.Value ? (DateTime)reader["OpgPlanSlutDate"] : DateTime.MinValue,
                                OpgAnsvarlig = reader["OpgAnsvarlig"] != System.DBNull.Value ? (int)reader["OpgAnsvarlig"] : 0,

                                c_date= reader["c_date"] != System.DBNull.Value ? (DateTime)reader["c_date"] : DateTime.MinValue,
                                c_by= reader["c_by"] != System.DBNull.Value ? (int)reader["c_by"] : 0,
                                m_date= reader["m_date"] != System.DBNull.Value ? (DateTime)reader["m_date"] : DateTime.MinValue,
                                m_by= reader["m_by"] != System.DBNull.Value ? (int)reader["m_by"] : 0,

                                ProjType = reader["ProjType"] != System.DBNull.Value ? (int)reader["ProjType"] : 0,

                                proj_no = reader["proj_no"] != System.DBNull.Value ? (int)reader["proj_no"] : 0,
                                CreatedFrom = reader["CreatedFrom"] != System.DBNull.Value ? (int)reader["CreatedFrom"] : 0,
                                sync_to_mobil = reader["sync_to_mobil"] != System.DBNull.Value ? (bool)reader["sync_to_mobil"] : false,
                                
                                department = reader["department"] != System.DBNull.Value ? (int)reader["department"] : 0

                            };

                        }

                        catch (Exception e)
                        {
                            // The log label reads get_single_opghvd_tmp, the same as the method
                            // above, so entries from the two methods look alike in the log.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_work_order_2019.cs get_single_opghvd_tmp (#db_call list)", e, "");
                        }

                    }
                }
            }


            // This returns the last converted header or the empty one. As with the other header
            // method, conversion errors are logged and never thrown.
            return model;
        }




        /// <summary>
        /// Returns the task types for the active company. The list is empty, never null, when
        /// nothing matches.
        /// </summary>
        public List<WO_task_types> get_all_task_types(db_conn conn)
        {
            // The list starts empty so the caller always gets a list back. Rows are added in
            // type_id order as the reader returns them.
            List<WO_task_types> model = new List<WO_task_types>();

            // Only rows with type 1 or 2 are returned, sorted by type_id, for the active company.
            string sql_string = "SELECT id, Company, type_id, name, type, c_date, c_by, m_date, m_by, department, doc_type_with_end_invoice " +
                                "FROM ProjTaskTypes WHERE Company = @company" +
                                          " AND (type = 1 OR type = 2) ORDER BY type_id";
            // This uses the same pattern as the other queries: a parameterized command on the
            // caller's open connection, disposed at the end of the using block.
            using (SqlCommand cmd = new SqlCommand(sql_string, conn.cn))
            {
                // Only @company is parameterized. The type filter is fixed in the SQL text, so no
                // caller input reaches it.
                cmd.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
                // An exception from ExecuteReader escapes this method, while conversion errors
                // inside the loop do not.
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    // Each Read advances one task type row, and each row is converted
                    // independently of the rows before it.
                    while (reader.Read())
                    {
                        // As a worked case, with GlobalVar.ActiveId set to 5, a row whose type_id,
                        // c_by and department are NULL gets 5 in all three fields. Name and
                        // doc_type_with_end_invoice go through Convert.ToString, so they accept
                        // any column type. The int and DateTime fields use direct casts and throw
                        // on any other type.
                        try
                        {
                            // Missing numeric columns here mostly default to GlobalVar.ActiveId,
                            // not 0, and missing dates default to the current time.
                            WO_task_types new_model = new WO_task_types()
                            {
                                id = reader["id"] != System.DBNull.Value ? (int)reader["id"] : 0,
                                Company = reader["Company"] != System.DBNull.Value ? (int)reader["Company"] : GlobalVar.ActiveId,
                                type_id = reader["type_id"] != System.DBNull.Value ? (int)reader["type_id"] : GlobalVar.ActiveId,
                                name = reader["name"] != System.DBNull.Value ? Convert.ToString(reader["name"]) : "",
                                type = reader["type"] != System.DBNull.Value ? (int)reader["type"] : GlobalVar.ActiveId,
                                c_date = reader["c_date"] != System.DBNull.Value ? (DateTime)reader["c_date"] : DateTime.Now,
                                c_by = reader["c_by"] != System.DBNull.Value ? (int)reader["c_by"] : GlobalVar.ActiveId,
                                m_date = reader["m_date"] != System.DBNull.Value ? (DateTime)reader["m_date"] : DateTime.Now,
                                m_by = reader["m_by"] != System.DBNull.Value ? (int)reader["m_by"] : GlobalVar.ActiveId,
                                department = reader["department"] != System.DBNull.Value ? (int)reader["department"] : GlobalVar.ActiveId,
                                doc_type_with_end_invoice = reader["doc_type_with_end_invoice"] != System.DBNull.Value ? Convert.ToString(reader["doc_type_with_end_invoice"]) : ""
                            };

                            // A row is added only once its whole initializer has completed, so no
                            // partly mapped WO_task_types reaches the list.
                            model.Add(new_model);
                        }

                        catch (Exception e)
                        {
                            // A failed row is logged and left out, so the list can be shorter than
                            // the query result.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_work_order_2019.cs get_all_task_types (#db_call list)", e, "");
                        }

                    }
                }
            }


            // The returned list holds the converted rows in query order. The connection stays open
            // for the caller.
            return model;
        }

        


        /// <summary>
        /// The body is empty and the disposing flag is never examined. In the code shown, the only
        /// call comes from the finalizer, which passes false.
        /// </summary>
        protected void Dispose(bool disposing)
        {

        }

        /// <summary>
        /// Dispose releases nothing, because the class holds no resources; it never closes db_conn,
        /// which stays with the caller. It also does not call GC.SuppressFinalize, so every
        /// instance still runs its finalizer after Dispose has been called.
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// The finalizer runs on the garbage collector's finalizer thread at an unspecified time
        /// after the instance is unreachable. It only forwards to Dispose(false).
        /// </summary>
        ~db_work_order_2019()
        {
            // Passing false marks the call as coming from finalization rather than from Dispose().
            // Since Dispose(bool) has an empty body, this call has no effect.
            this.Dispose(false);
        }
    }
}
