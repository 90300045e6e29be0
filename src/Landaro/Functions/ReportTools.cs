/*
 * Lists the RepOutputType values as a table, leaving out the ones passed in.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Landaro.Utilities;

namespace Landaro.Functions
{
    public class ReportTools
    {
        public static DataTable  SetRepOutputType(List<RepOutputType> IdList)
        {

            RepOutputType enumT = 0;
            DataTable dtRet = null;

            dtRet = SystemEnums.EnumToDataTable(enumT.GetType() );

            string filter = "";
            
            foreach (RepOutputType t in IdList)
				filter = filter + "ID='" + (int)t + "' ";

			// For a list of 1 and 3 this turns "ID='1' ID='3' " into "ID='1' OR ID='3'".
			filter = filter.Trim().Replace(" ", " OR ");

			// An empty list gives an empty filter, so the full table is returned.
			if (filter.Length == 0)
				return dtRet;

			// Rows matching the filter are deleted, so the table keeps only the values that were
			// not listed.
			DataRow[] rowList = dtRet.Select(filter);
			for (int i = 0; i < rowList.Length; i++)
				rowList[i].Delete();

			dtRet.AcceptChanges();

            return dtRet;
        }

    }
}
