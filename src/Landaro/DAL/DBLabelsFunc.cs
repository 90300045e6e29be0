/*
 * Static helpers that wrap DBLabels in a using block per call and swallow lookup errors, returning
 * an empty label or an empty view instead. A failure in the DBLabels constructor still propagates,
 * because it runs outside the try.
 */
using Landaro.Utilities;
using System;
using System.Data;

namespace Landaro.DAL
{
    public class DBLabelsFunc
    {
        public static string get_label(string form_name, string label_name, string language) {
            string label = "";

            using (DBLabels dbLabels = new DBLabels())
            {
                try
                {
                    label = dbLabels.get_label(form_name, label_name, language);
                }
                catch (Exception ex)
                {
                    string str = ex.Message;
                }
            }
            return label;
        }

        public static DataView get_form_labels(string form_name, string language) {
            // Bound to no table, this is what callers get when the lookup fails.
            DataView dv = new DataView();

            using (DBLabels dbLabels = new DBLabels())
            {
                try
                {
                    dv = dbLabels.get_form_labels(form_name, language);
                }
                catch (Exception ex)
                {
                    string str = ex.Message;
                }
            }
            return dv;
        }
    }
}
