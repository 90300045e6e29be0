using System.Data.Entity;
using System.Linq;
using Landaro.Utilities;
using Landaro.Utilities.EF;

namespace Landaro.Functions
{
    /// <summary>
    /// One customer of the active company, read by its number; a number that is not found leaves
    /// every field at its default.
    /// </summary>
    public class Debitor_class : Debitor
    {
        public Debitor_class(string debitor_no)
        {
            using (var context = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                Debitor source = context.Debitor.AsNoTracking().FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.DebitorNr == debitor_no);
                if (source != null)
                    foreach (var property in typeof(Debitor).GetProperties().Where(p => p.CanRead && p.CanWrite))
                        property.SetValue(this, property.GetValue(source));
            }
        }
    }
}
