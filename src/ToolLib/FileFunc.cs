using System;
using System.IO;
using System.Data;
namespace ToolLib
{
    public class FileFunc
    {
        public static bool movefile(string name)
        {
			bool outval = false;
			// The name must contain a backslash; this split runs outside the try, so a bare file
			// name throws to the caller instead of returning false.
			int filenameloc = name.LastIndexOf(@"\");
			string myfile = name.Substring(0, filenameloc) + "\\";
			string file = name.Remove(0, filenameloc);
			// Removes every ".txt" in the name, not only the extension.
			file = file.Replace(".txt", "");
			// The text depends on the current culture; only '-', '/', ' ' and ':' are stripped, so
			// other separators stay in the name.
			string timestamp = DateTime.Now.ToString();
			timestamp = timestamp.Replace("-", "");
			timestamp = timestamp.Replace("/", "");
			timestamp = timestamp.Replace(" ", "");
			timestamp = timestamp.Replace(":", "");

			string source = name ?? "";
			string destination = myfile + "IMPORTED\\" + file + "_" + timestamp + ".txt";

			try
			{
				// A missing source gets an empty file, so the move still happens and an empty file
				// is archived.
				if (!File.Exists(source))
				{
					using (File.Create(source))
					{
					}
				}

				// File.Move throws when the destination already exists, so an older copy with the
				// same stamp is replaced.
				if (File.Exists(destination))
					File.Delete(destination);

				// The IMPORTED folder is not created here; if it does not exist the move fails and
				// the method returns false.
				File.Move(source, destination);

				outval = true;
			}
			catch (Exception)
			{
				outval = false;
			}
			return outval;
        }
        /// <summary>
		/// This function will save the contents of a datatable to a .csv file format
		/// Inputs:
		/// filePath = the absolute path and .csv filename on the local machine
		/// 
		/// Optional Inputs:
		/// Options(0) = delimiter; Delimiter records with this seperator
		/// Options(1) = UseColumnNames; Allows use of datatable column names(true) as a header record or not (false)
		/// Options(2) = codepage; 
		/// </summary>
		/// @category Save Functions
		/// @arguments System.String AbsolutePathAndFileName, System.Data.DataTable TheDataTable, System.String[] Options
		/// @param AbsolutePathAndFileName The Absolute Path and File Name where you will save the datatable as a .csv file => System.String
		/// @param TheDataTable The name of the datatable you are saving => System.Data.DataTable
		/// @param Options The options array as specified in the function comments => System.String[]
		/// @returns n/a No Return Value
        public static void SaveDataTableToCsvFile(string AbsolutePathAndFileName, DataTable TheDataTable, params string[] Options)
        {
            string OptionField = "";
            string OptionUseColumnNames = "false";
            string OptionCodePage = "1252";

            if (Options.Length != 0)
            {
                OptionField = Options[0];
                if (Options.Length > 1)
                {
                    OptionUseColumnNames = Options[1];
                }
                if (Options.Length > 2)
                {
                    OptionCodePage = Options[2];
                }
            }
            else
            {
                OptionField = ",";
                OptionUseColumnNames = "false";
                OptionCodePage = "1252";
            }

            string OptionTextQualifier = "\"";
            // The code page must be a number, or int.Parse throws before the file is opened.
            System.Text.Encoding EncodeCodePage = System.Text.Encoding.GetEncoding(int.Parse(OptionCodePage));
            StreamWriter sw = new StreamWriter(AbsolutePathAndFileName, false, EncodeCodePage);
            try
            {
            int icolcount = TheDataTable.Columns.Count;
            // Any casing of "true" turns the header on.
            if (OptionUseColumnNames.ToLower() == "true")
            {
                for (int i = 0; i < icolcount; i++)
                {
                    // Header names are written without the text qualifier.
                    sw.Write(TheDataTable.Columns[i]);
                    if (i < icolcount - 1)
                    {
                        sw.Write(OptionField);//Delimit with option value or the default value ','
                    }
                }
                sw.Write(sw.NewLine);
            }
            foreach (DataRow dr in TheDataTable.Rows)
            {
                for (int i = 0; i < icolcount; i++)
                {
                    // A null cell writes nothing, so a row ("a", null, 5) with "," comes out as
                    // "a",,"5".
                    if (!Convert.IsDBNull(dr[i]))
                    {
                        string val = dr[i].ToString();
                        // Double quotes become apostrophes so the qualifier never occurs inside a
                        // value.
                        val = val.Replace("\"", "'");
                        sw.Write(OptionTextQualifier + val + OptionTextQualifier);
                    }
                    if (i < icolcount - 1)
                    {
                        sw.Write(OptionField);//Delimit with option value or the default value ','
                    }

                }
                sw.Write(sw.NewLine);
            }
            }
            finally
            {
                sw.Close();
            }

        }
    }

}
