/*
 * Declares eight plain record holders nested inside the IntrastatOld form, each carrying only
 * public string auto-properties named Felt1 upward and no methods, constructors or checks. Callers
 * fill and read the properties directly, so any field order, width or format rules live in that
 * calling code rather than here.
 */
using System.Windows;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System.Data.SqlClient;
using System.Data.Common;
using Infragistics.Win.UltraWinTabControl;

using System.IO;
using Landaro;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.Vare;
using Infragistics.Shared;
using Path = System.IO.Path;
using Infragistics.Documents.Excel;
using GemBox.Spreadsheet;
using Workbook = GemBox.Spreadsheet.ExcelFile;
using Worksheet = GemBox.Spreadsheet.ExcelRow;

namespace Landaro.Vare
{
    public partial class IntrastatOld : Form
    {
    /// <summary>
    /// With no constructor, every Felt property starts as null and stays null until a caller
    /// assigns it, so readers must allow for null values.
    /// </summary>
    public class create_class_record_00
    {
        public string Felt1 { get; set; }
        public string Felt2 { get; set; }
        public string Felt3 { get; set; }
        public string Felt4 { get; set; }           

    }
    public class create_class_record_01
    {
        public string Felt1 { get; set; }
        public string Felt2 { get; set; }
        public string Felt3 { get; set; }        

    }
    public class create_class_record_02
    {
        public string Felt1 { get; set; }
        public string Felt2 { get; set; }
        public string Felt3 { get; set; }
        public string Felt4 { get; set; }
        public string Felt5 { get; set; }
        public string Felt6 { get; set; }
        public string Felt7 { get; set; }


    }
    /// <summary>
    /// At thirteen properties this is the widest holder, against three to nine in the others.
    /// </summary>
    public class create_class_record_03
    {
        public string Felt1 { get; set; }
        public string Felt2 { get; set; }
        public string Felt3 { get; set; }
        public string Felt4 { get; set; }
        public string Felt5 { get; set; }
        public string Felt6 { get; set; }
        public string Felt7 { get; set; }
        public string Felt8 { get; set; }
        public string Felt9 { get; set; }
        public string Felt10 { get; set; }
        public string Felt11 { get; set; }
        public string Felt12 { get; set; }
        public string Felt13 { get; set; }

    }
    public class create_class_record_10
    {
        public string Felt1 { get; set; }
        public string Felt2 { get; set; }
        public string Felt3 { get; set; }
       

    }
    /// <summary>
    /// These eu_moms types share no base class or interface with the holders of the same number, so
    /// they cannot be passed where those are expected.
    /// </summary>
    public class create_class_record_00_eu_moms
    {
        public string Felt1 { get; set; }
        public string Felt2 { get; set; }
        public string Felt3 { get; set; }


    }
    public class create_class_record_02_eu_moms
    {
        public string Felt1 { get; set; }
        public string Felt2 { get; set; }
        public string Felt3 { get; set; }
        public string Felt4 { get; set; }
        public string Felt5 { get; set; }
        public string Felt6 { get; set; }
        public string Felt7 { get; set; }
        public string Felt8 { get; set; }
        public string Felt9 { get; set; }

    }
    public class create_class_record_10_eu_moms
    {
        public string Felt1 { get; set; }
        public string Felt2 { get; set; }
        public string Felt3 { get; set; }


    }
    }
}
