/*
 * Plain holder for a postal number string, a By text and a nullable IsEnable flag.
 */
using System.Data.Linq;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;

namespace Landaro.Utilities.Enities
{
    public class zip_class
    {
        public string PostNr { get; set; }
        public string By { get; set; }
        public bool? IsEnable { get; set; }
    }
}
