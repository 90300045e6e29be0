/*
 * Stores, per id and company, four string properties over private fields, one each for receive,
 * move, pick and inventory files, with no checks and all null until set.
 */
namespace Landaro.Utilities
{
    public class inventory_checking
    {
        int _id;
        int _Company;
        string _ReceiveFile;
        string _MoveFile;
        string _PickFile;
        string _InventoryFile;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int Company
        {
            get { return _Company; }
            set { _Company = value; }
        }

        /// <summary>
        /// These strings are only stored. Nothing here opens, checks or creates files with them, so
        /// callers decide the path format.
        /// </summary>
        public string ReceiveFile
        {
            get { return _ReceiveFile; }
            set { _ReceiveFile = value; }
        }

        public string MoveFile
        {
            get { return _MoveFile; }
            set { _MoveFile = value; }
        }

        public string PickFile
        {
            get { return _PickFile; }
            set { _PickFile = value; }
        }

        public string InventoryFile
        {
            get { return _InventoryFile; }
            set { _InventoryFile = value; }
        }
    }
}
