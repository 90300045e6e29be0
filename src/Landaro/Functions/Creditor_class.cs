using System.Data.Entity;
using System.Linq;
using Landaro.Utilities;
using Landaro.Utilities.EF;

namespace Landaro.Functions
{
    /// <summary>
    /// One supplier of the active company, read by its number; a number that is not found leaves
    /// every field at its default.
    /// </summary>
    public class Creditor_class : Landaro.Utilities.EF.Kreditor
    {
        public Creditor_class(string creditor_no)
        {
            using (var context = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                Landaro.Utilities.EF.Kreditor source = context.Kreditor.AsNoTracking().FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.KreditorNr == creditor_no);
                if (source != null)
                    foreach (var property in typeof(Landaro.Utilities.EF.Kreditor).GetProperties().Where(p => p.CanRead && p.CanWrite))
                        property.SetValue(this, property.GetValue(source));
            }
        }
    }
}
