/*
 * Entity for a Documents row, registered in the purchase-orders context, holding file content
 * together with file metadata, source module fields and lock fields.
 */
namespace Landaro.Utilities.EF
{
    using System;

    public partial class Documents
    {
        public long DocumentId { get; set; }
        public int Company { get; set; }
        public Nullable<int> DocumentTypesId { get; set; }
        /// <summary>
        /// Scalar byte content loads with the entity, so querying whole rows pulls every file's
        /// bytes; project to other columns when the content is not needed.
        /// </summary>
        public byte[] DocumentData { get; set; }
        public Nullable<int> FromModule { get; set; }
        public Nullable<int> FromSubModule { get; set; }
        public string FromLinkId { get; set; }
        public string KontoNr { get; set; }
        public string FileName { get; set; }
        public string FileExtension { get; set; }
        /// <summary>
        /// A string, so sorting or comparing sizes through it is textual: "9" sorts after "10".
        /// </summary>
        public string FileSize { get; set; }
        public string Description { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        /// <summary>
        /// Plain columns only; this class enforces no locking.
        /// </summary>
        public Nullable<bool> Locked { get; set; }
        public Nullable<int> LockedBy { get; set; }
        public string mobil_id { get; set; }
        public string file_path { get; set; }
        public string forms_array { get; set; }
    }
}
