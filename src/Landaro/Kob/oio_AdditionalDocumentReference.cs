/*
 * One static list shared process-wide; it is null until assigned.
 */
using System.Collections.Generic;

namespace Landaro.Kob
{
    public class oio_AdditionalDocumentReference
    {
        public static List<AdditionalDocumentReference> AdditionalDocumentReference_List { get; set; }
    }
}
