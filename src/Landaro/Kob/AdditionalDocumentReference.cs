/*
 * Plain settable string properties describing one referenced document; nothing is validated, and
 * unset properties stay null.
 */
namespace Landaro.Kob
{
    public class AdditionalDocumentReference
    {
        public string ID { get; set; }
        public string DocumentTypeCode { get; set; }
        public string DocumentType { get; set; }
        public string Attachment_EmbeddedDocumentBinaryObject { get; set; }
        public string Attachment_ExternalReference_URI { get; set; }
    }
}
