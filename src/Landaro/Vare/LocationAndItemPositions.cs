/*
 * Adds nothing to the form and defines two property-only data classes, one for locations and one
 * for item positions.
 */
using System.Windows.Forms;

namespace Landaro.Vare
{
    public partial class VareOptælling_new : Form
    {
    }


    public class Location
    {
        // Auto-implemented properties
        public int id { get; set; }
        public string name { get; set; }
    }

    public class item_positions
    {
        public string itemno { get; set; }
        public string item_position_text { get; set; }
        /// <summary>
        /// Held as a string, unlike the int Location.id, so matching the two requires converting
        /// one value.
        /// </summary>
        public string location_id { get; set; }
    }
}
