/*
 * Maps two more columns of the work order header onto Work_order_tmp_detail for LINQ to SQL, which
 * fills the private fields named in Storage directly. Only assignments through the public setters
 * reach the change-notice calls, and only when the new value differs.
 */
namespace Landaro.Utilities.Data_class.WO
{
    using System;

    /// <summary>
    /// The document folder and clocking-system flag of a work order header (OPGHVD_TMP).
    /// </summary>
    public partial class Work_order_tmp_detail
    {
        private string _doc_folder_path;
        private System.Nullable<bool> _sync_to_clocking_system;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_doc_folder_path", DbType="NVarChar(MAX)")]
        public string doc_folder_path
        {
            get { return this._doc_folder_path; }
            set
            {
                if ((this._doc_folder_path != value))
                {
                    this.SendPropertyChanging();
                    this._doc_folder_path = value;
                    this.SendPropertyChanged("doc_folder_path");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sync_to_clocking_system", DbType="Bit")]
        public System.Nullable<bool> sync_to_clocking_system
        {
            get { return this._sync_to_clocking_system; }
            set
            {
                // Lifted != on bool? treats null and false as different, so writing false over
                // null notifies and stores, while null over null does nothing.
                if ((this._sync_to_clocking_system != value))
                {
                    this.SendPropertyChanging();
                    this._sync_to_clocking_system = value;
                    this.SendPropertyChanged("sync_to_clocking_system");
                }
            }
        }
    }
}
