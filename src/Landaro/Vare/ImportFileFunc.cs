/*
 * Validates one imported file row against rules chosen by import type and, only when it passes,
 * copies the mapped columns into a target row. A mapping table with ToFeltNavn, FromFeltNavn and
 * DataToColoumn columns drives both the checks and the copy, and only mappings with a non-empty
 * target and DataToColoumn true take part. Validators append rejection records to an error table
 * supplied by the caller; dt_NotValRows_ad_columns builds that table with the four columns the
 * records fill by position. Callers create the error table first, then call DataFromFileToDataRow
 * once per file row.
 */
using System;
using System.Linq;
using System.Data;
using Landaro.DAL;
using Landaro.Vare;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.ImportDef;


namespace Landaro.Vare
{
    /// <summary>
    /// All members apart from the empty constructor are static, so no instance state is shared
    /// between calls.
    /// </summary>
    public class ImportFileFunc
    {
        public ImportFileFunc()
        {
        }


        /// <summary>
        /// Runs the validator for the import type first; mapped values are copied into the target
        /// row only when every rule passed, so a rejected row leaves the target untouched. Returns
        /// false when validation fails or when copying throws; columns copied before the failure
        /// stay changed.
        /// </summary>
        public static Boolean DataFromFileToDataRow(DataRow _drFromFile, DataRow _drDataTo,
            DataTable _dtSettingCollumn, DataTable _dtFileSetting, ref DataTable _dtNotValRow, ImportDefType ImportType)
        {
            // Validation runs outside the try block, so an exception thrown by a validator, such
            // as a missing source column or a database error, reaches the caller instead of
            // becoming false.
            Boolean ret = val_import(_drFromFile, _drDataTo, _dtSettingCollumn, ref _dtNotValRow, ImportType);

            // An exception while copying ends the copy and makes the result false.
            try
            {
                if (ret)
                {
                    foreach (DataRow drMapping in _dtSettingCollumn.Rows)
                    {
                        String ToFeltNavn = drMapping["ToFeltNavn"].ToString();
                        String FromFeltNavn = drMapping["FromFeltNavn"].ToString();
                        if (ToFeltNavn != "" && (Boolean)drMapping["DataToColoumn"])
                        {
                            // Columns with a registered conversion take the converted string and
                            // skip the decimal-separator handling below.
                            if (VareImportFunc.IsColumnInConvert(ToFeltNavn))
                            {
                                _drDataTo[ToFeltNavn] = VareImportFunc.ColumnInConvert(ToFeltNavn, _drFromFile[FromFeltNavn].ToString());
                            }
                            else
                            {
                                // The type is read from the target column's declared type, so an
                                // empty value in a new row still gets the separator swap.
                                Type dtp = _drDataTo.Table.Columns[ToFeltNavn].DataType;
                                // Only the first settings row is read. When its separator is ".",
                                // a value such as "12.50" is written as the string "12,50" to the
                                // Decimal column. An empty settings table makes Rows[0] throw once
                                // a Decimal target is reached, and the catch turns that into
                                // false.
                                if (dtp == typeof(Decimal) && _dtFileSetting.Rows[0]["DecimalSeperator"].ToString() == ".")
                                {
                                    if (_drFromFile[FromFeltNavn].ToString().Contains("."))
                                    {
                                        String sDec = _drFromFile[FromFeltNavn].ToString().Replace(".", ",");
                                        _drDataTo[ToFeltNavn] = sDec;
                                    }
                                    else 
                                    {
                                        // Values without a dot, including empty strings, are
                                        // assigned unchanged.
                                        _drDataTo[ToFeltNavn] = _drFromFile[FromFeltNavn];
                                    }
                                }

                                else

                                {
                                    // Any other target type, or a separator other than ".", gets
                                    // the raw source object, and the DataRow applies its own
                                    // conversion to the column type.
                                    _drDataTo[ToFeltNavn] = _drFromFile[FromFeltNavn];
                                }
                            }
                        }
                    }
                }
            }
            catch
            { 
                ret = false;
            }

            return ret;
        }


        /// <summary>
        /// Chooses the validator for the import type. Sales, WorkOrder and any unlisted type keep
        /// ret true, so their rows are copied without checks.
        /// </summary>
        private static Boolean val_import(DataRow _drFrom, DataRow _drTo, DataTable _dt,  ref DataTable _dtNotValRow, ImportDefType ImportType)
        {
            
            Boolean ret=true;
            
            switch (ImportType)
            {
                case ImportDefType.Vare: ret = val_import_Vare(_drFrom, _drTo, _dt, ref _dtNotValRow); break;
                case ImportDefType.Sales: break;
                case ImportDefType.WorkOrder: break;
                case ImportDefType.Inven_Counting: ret = val_import_inven_counting(_drFrom, _drTo, _dt, ref _dtNotValRow); break;
                case ImportDefType.PriceCode: ret=val_import_PriceCode(_drFrom, _drTo, _dt, ref _dtNotValRow); break;
            }
    
            return ret;
        
        }


        /// <summary>
        /// Checks every active mapping instead of stopping at the first failure, so each violation
        /// in the row is logged. Target names are compared case-insensitively. For example, a
        /// 21-character varenr value makes the result false and adds one record holding an empty
        /// line column, the value, the message and the current time.
        /// </summary>
        private static Boolean val_import_Vare(DataRow _drFrom, DataRow _drTo, DataTable _dt, ref DataTable _dtNotValRow)
        {
            Boolean ret = true;


            
            foreach (DataRow dri in _dt.Rows)
            {

                // Inactive or unnamed mappings are never validated, matching the filter used when
                // copying.
                if (dri["ToFeltNavn"].ToString() != "" && (Boolean)dri["DataToColoumn"])
                {

                    String ToFeltNavn = dri["ToFeltNavn"].ToString();


                    if (ToFeltNavn.ToLower() == "varenr")
                    {
                        if (_drFrom[dri["FromFeltNavn"].ToString()].ToString().Length > 20)
                        {
                            ret = false;
                            _dtNotValRow.Rows.Add(new object[] { "", _drFrom[dri["FromFeltNavn"].ToString()].ToString(), " --- VarNr er over 20 char --- ", DateTime.Now });

                        }
               
                    }
                                     
                    
                    else if (ToFeltNavn.ToLower() == "navn")
                    {
                        if (_drFrom[dri["FromFeltNavn"].ToString()].ToString().Length > 100)
                        {
                            ret = false;
                            _dtNotValRow.Rows.Add(new object[] { "", _drFrom[dri["FromFeltNavn"].ToString()].ToString(), " --- Navn er over 100 char --- ", DateTime.Now });

                        }
               
                    }
                }
            }


            return ret;
        }


        /// <summary>
        /// Inventory-count rows check varenr length, that optaltantal parses as a decimal, and that
        /// scantime parses as a date/time. Each failure adds its own record, and the messages embed
        /// the rejected value.
        /// </summary>
        private static Boolean val_import_inven_counting(DataRow _drFrom, DataRow _drTo, DataTable _dt, ref DataTable _dtNotValRow)
        {
            Boolean ret = true;

            foreach (DataRow dri in _dt.Rows)
            {

                if (dri["ToFeltNavn"].ToString() != "" && (Boolean)dri["DataToColoumn"])
                {

                    String ToFeltNavn = dri["ToFeltNavn"].ToString();


                    if (ToFeltNavn.ToLower() == "varenr")
                    {
                        if (_drFrom[dri["FromFeltNavn"].ToString()].ToString().Length > 20)
                        {
                            ret = false;
                            _dtNotValRow.Rows.Add(new object[] { "", _drFrom[dri["FromFeltNavn"].ToString()].ToString(), " --- VarNr er over 20 char (værdi:"+ _drFrom[dri["FromFeltNavn"].ToString()].ToString() + ") --- ", DateTime.Now });

                        }

                    }

                    else if (ToFeltNavn.ToLower() == "optaltantal")
                    {
                        // The parsed number is discarded; only the success of the parse decides
                        // validity, and the copy later uses the raw string.
                        decimal getal = 0;

                        // Decimal.TryParse uses the current culture, independent of the
                        // DecimalSeperator file setting, so whether "1,5" or "1.5" passes depends
                        // on the machine's culture.
                        if (!Decimal.TryParse(_drFrom[dri["FromFeltNavn"].ToString()].ToString() ,out getal))
                        {
                            ret = false;
                            _dtNotValRow.Rows.Add(new object[] { "", _drFrom[dri["FromFeltNavn"].ToString()].ToString(), " --- det optalte antal skal være et decimal tal (værdi:" + _drFrom[dri["FromFeltNavn"].ToString()].ToString() + ") --- ", DateTime.Now });

                        }

                    }

                    else if (ToFeltNavn.ToLower() == "scantime")
                    {


                        // The initial value is overwritten by the out parameter; only the success
                        // flag matters.
                        DateTime gyldig =DateTime.Now;

                        if (!DateTime.TryParse(_drFrom[dri["FromFeltNavn"].ToString()].ToString(), out gyldig))
                        {
                            ret = false;
                            _dtNotValRow.Rows.Add(new object[] { "", _drFrom[dri["FromFeltNavn"].ToString()].ToString(), " --- det scanningstisdpunktet skal være en valid dato/tid (værdi:" + _drFrom[dri["FromFeltNavn"].ToString()].ToString() + ") --- ", DateTime.Now });

                        }

                    }

                }
            }


            return ret;
        }


        /// <summary>
        /// For each active valuta mapping, the currency code is looked up in the database, and a
        /// code with no matching rows rejects the row. Unlike the other validators, the record's
        /// line column holds the whole source row as text.
        /// </summary>
        private static Boolean val_import_PriceCode(DataRow _drFrom, DataRow _drTo, DataTable _dt, ref DataTable _dtNotValRow)
        {
        
            Boolean ret=true;

     
            
            foreach(DataRow dri in _dt.Rows){
            
                if(dri["ToFeltNavn"].ToString()!="" && (Boolean)dri["DataToColoumn"]){
                
                    String ToFeltNavn=dri["ToFeltNavn"].ToString();

                    if(ToFeltNavn.ToLower()=="valuta"){
                    
                        // A new connection is opened for each valuta mapping of each row and
                        // disposed as soon as the lookup ends.
                        using (db_conn conn=new db_conn())
                        {
                            String Code=_drFrom[dri["FromFeltNavn"].ToString()].ToString();
                            DataTable dt=db_currency_func.get_currency_by_code(Code,conn.da);
                            // kunne ikke finde valutaen
                            if (dt.Rows.Count == 0)
                            {
                                _dtNotValRow.Rows.Add(new object[] { DataRow_to_string(_drFrom), _drFrom[dri["FromFeltNavn"].ToString()].ToString(), "Valuta er ikke oprettet i Landaro", DateTime.Now });
                                ret = false;
                            
                            }
                        }
                    
                    }

                }
            }

            return ret;
        
        }


        /// <summary>
        /// Column order matters, because the validators add rows as object arrays filled by
        /// position: line, felt, error, date.
        /// </summary>
        public static DataTable dt_NotValRows_ad_columns()
        {
            DataTable _dtNotValRow = new DataTable();
            _dtNotValRow.Columns.Add("line", typeof(String));
            _dtNotValRow.Columns.Add("felt", typeof(String));
            _dtNotValRow.Columns.Add("error", typeof(String));
            _dtNotValRow.Columns.Add("date", typeof(DateTime));

            return _dtNotValRow;
        }



        /// <summary>
        /// Appends each column value followed by ";" and wraps the result in parentheses. For
        /// example, values "A" and 5 give "(A;5;)", and a row with no columns gives "()".
        /// </summary>
        private static String DataRow_to_string(DataRow _row)
        {
            String Line="(";

            foreach(DataColumn dc in _row.Table.Columns){
                Line+=_row[dc.Ordinal].ToString()+";";
            }

            Line+=")";

            return Line;
        }
        
        
        
        }
}
