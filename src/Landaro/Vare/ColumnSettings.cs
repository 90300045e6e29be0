/*
 * Holds one column mapping with no logic: a source field's name, type and file data, a target
 * field's name and type, and two boolean flags.
 */
using System.Windows.Forms;
using Landaro.Vare.LandaroDataSetTableAdapters;
using System.Data.Linq;
using Landaro.DataAccess;
using Landaro.BusinessLogic;

namespace Landaro.Vare
{
    public class ColumnSettings
    {
        public string FromFeltNavn { get; set; }
        public string FromFeltType { get; set; }
        public string DataFromFile { get; set; }
        public bool DataToColoumn { get; set; }
        public string ToFeltNavn { get; set; }
        public string ToFeltType { get; set; }
        public bool ActionColoumn { get; set; }
    }
}
