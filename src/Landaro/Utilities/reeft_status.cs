/*
 * Holds one status record read from a separator-delimited text line and writes it back as a line.
 * The constructor strips double quotes and maps nine fields in a fixed order. return_line writes
 * the same order, quoting the text fields and leaving the record type, status code and date bare.
 */
using System;

namespace Landaro.Utilities
{
    public class reeft_status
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
        public string error_code_text
        {
            get { return _error_code_text; }
            set { _error_code_text = value; }
        }
        public string error_text
        {
            get { return _error_text; }
            set { _error_text = value; }
        }

        public int status_code
        {
            get { return _status_code; }
            set { _status_code = value; }
        }
        public string employee
        {
            get { return _employee; }
            set { _employee = value; }
        }
        public string employee_liste
        {
            get { return _employee_liste; }
            set { _employee_liste = value; }
        }
        public DateTime change_date
        {
            get { return _change_date; }
            set { _change_date = value; }
        }
        private int _record_type = 10;
        private string _job_no = "";
        private string _project_no = "";
        private string _error_code_text = "";
        private string _error_text = "";
        private int _status_code = 0;
        private string _employee = "";
        private string _employee_liste = "";
        private DateTime _change_date = DateTime.Today;

        #endregion

        /// <summary>
        /// The line must have at least nine fields, or indexing throws IndexOutOfRangeException. A
        /// record type or status code that fails to parse becomes 0, and an unreadable date becomes
        /// DateTime.MinValue. The date is read with the current culture's rules.
        /// </summary>
        public reeft_status(string status_array, char separator)
        {
            string[] status = status_array.Replace("\"", "").Split(separator);
            Int32.TryParse(status[0], out _record_type);
            _job_no = status[1];
            _project_no = status[2];
            _error_code_text = status[3];
            _error_text = status[4];
            Int32.TryParse(status[5], out _status_code);
            _employee = status[6];
            _employee_liste = status[7];
            DateTime.TryParse(status[8], out _change_date);
        }

        /// <summary>
        /// BilagsNr is written as the second field in place of job_no. The date is written as a
        /// four-digit year, month and day separated by dots, with no time part, so any time of day
        /// in change_date is dropped.
        /// </summary>
        public static string return_line(int BilagsNr, reeft_status data, string separator)
        {
            string line = data.record_type + separator + "\"" + BilagsNr + "\"" + separator + "\"" + data.project_no + "\"" +
                separator + "\"" + data.error_code_text + "\"" + separator + "\"" + data.error_text + "\"" + separator +
                data.status_code + separator + "\"" + data.employee + "\"" + separator + "\"" + data.employee_liste + "\"" +
                separator + data._change_date.ToString("yyyy.MM.dd");

            return line;

            
        }
    }
}
