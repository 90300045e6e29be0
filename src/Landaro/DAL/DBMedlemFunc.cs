/*
 * Static wrapper that opens a DBMedlem and returns its GetAllMedlemmer table, or an empty table if
 * that query throws; the DBMedlem is disposed either way.
 */
using System;
using System.Data;

namespace Landaro.DAL
{
	public class DBMedlemFunc
	{
		#region Medlem

        public static DataTable GetAllMedlemmer()
		{
			DataTable dt = new DataTable();
			using(DBMedlem dbMedlem = new DBMedlem())
			{
				try{
					dt = dbMedlem.GetAllMedlemmer();
				}
                catch (Exception e)
				{
					string errMsg = e.Message;
                }
			}
			return dt;
		}

        #endregion
       
	}
}
