/*
 * Holds one file record read from a separator-delimited text line and writes such a record back
 * out as a line. The constructor strips all double quotes and splits on one character. return_line
 * rebuilds the line, quoting the text fields and leaving the numeric ones bare.
 */
using System;

namespace Landaro.Utilities
{
    public class reeft_files
    {
        
        #region Properties

        public int record_type
        {
            get { return _record_type; }
            set { _record_type = value; }
        }
        public string job_no
        {
            get { return _job_no; }
            set { _job_no = value; }
        }
        public string project_no
        {
            get { return _project_no; }
            set { _project_no = value; }
        }
        public int file_type
        {
            get { return _file_type; }
            set { _file_type = value; }
        }
        public string file_name
        {
            get { return _file_name; }
            set { _file_name = value; }
        }

        public string path_file_name
        {
            get { return _path_file_name; }
            set { _path_file_name = value; }
        }

        public string org_file_name
        {
            get { return _org_file_name; }
            set { _org_file_name = value; }
        }


        public string description
        {
            get { return _description; }
            set { _description = value; }
        }
        public string employee
        {
            get { return _employee; }
            set { _employee = value; }
        }

        private int _record_type = 24;
        private string _job_no = "";
        private string _project_no = "";
        private int _file_type = 0;
        private string _file_name = "";
        private string _path_file_name = "";
        private string _org_file_name = "";
        private string _description = "";
        private string _employee = "";
        #endregion

        /// <summary>
        /// The line must have at least nine fields, or indexing throws IndexOutOfRangeException.
        /// Because quotes are removed before splitting, a separator inside a quoted value still
        /// splits it. A number that fails to parse becomes 0, not the field's starting value, since
        /// TryParse always writes its out argument.
        /// </summary>
        public reeft_files(string status_array, char separator)
        {
            string[] status = status_array.Replace("\"","").Split(separator);
            Int32.TryParse(status[0], out _record_type);
            _job_no = status[1];
            _project_no = status[2];
            Int32.TryParse(status[3], out _file_type);
            _file_name = status[4];
            _path_file_name = status[5];
            _org_file_name = status[6];
            _description = status[7];
            _employee = status[8];
        }

        /// <summary>
        /// The second field is the given BilagsNr, not job_no. Example: record type 24, project
        /// "P1" and file type 2, with separator ";" and BilagsNr 7, start the line as
        /// 24;"7";"P1";2;...
        /// </summary>
        public static string return_line(int BilagsNr, reeft_files data, string separator)
        {
            string line = data.record_type + separator + "\"" + BilagsNr + "\"" + separator + "\"" + data.project_no + "\"" +
                separator + data.file_type + separator + "\"" + data.file_name + "\"" + separator 
                + "\"" + data.path_file_name + "\"" + separator + "\"" + data.org_file_name + "\"" + separator
                + "\"" + data.description + "\"" + separator
                + "\"" + data.employee + "\"";

            return line;
        }
        
    }
}
