/*
 * Nested class that groups two settable strings, ValueMember and DisplayMember, as one pair.
 */
using System.Windows.Forms;

namespace Landaro.ImportDef {

  public partial class ImportFileSalesOrder : Form {
    public class combobox_values {
      public string ValueMember { get; set; }
      public string DisplayMember { get; set; }
    }
  }
}
