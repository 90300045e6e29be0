/*
 * Carries one stored document as mutable properties: the raw content as a byte array, alongside
 * values such as name, extension, size, creation and change stamps, and a lock flag with a
 * lockedBy id. Each property reads or writes only its private field, with no checks and no rules
 * across properties. The using directive brings in System for DateTime.
 */
using System;

namespace Landaro.Utilities
{
    public class Documents
    {
        int _documentId;
        int _company;
        int _documentTypesId;
        /// <summary>
        /// The getter returns the same array the field holds, so changing bytes through
        /// documentData changes this object's content too. The field stays null until set.
        /// </summary>
        byte[] _documentData;
        int _fromModule;
        int _fromSubModule;
        string _fromLinkId;
        string _kontoNr;
        string _fileName;
        string _fileExtension;
        /// <summary>
        /// _fileSize is set on its own and is not computed from _documentData, so the two can
        /// disagree if a caller updates only one of them.
        /// </summary>
        long _fileSize;
        string _description;
        /// <summary>
        /// Unset DateTime fields hold DateTime.MinValue, not null, so a missing date can only be
        /// detected by comparing with that value.
        /// </summary>
        DateTime _createdDate;
        DateTime _modifiedDate;
        int _createdBy;
        int _modifiedBy;
        /// <summary>
        /// _locked and _lockedBy are independent, so clearing the flag leaves the last lockedBy
        /// value in place unless a caller also resets it.
        /// </summary>
        bool _locked;
        int _lockedBy;
        string _mobil_id;

        public int documentId
        {
            get { return _documentId; }
            set { _documentId = value; }
        }

        public int company
        {
            get { return _company; }
            set { _company = value; }
        }

        public int documentTypesId
        {
            get { return _documentTypesId; }
            set { _documentTypesId = value; }
        }

        public byte[] documentData
        {
            get { return _documentData; }
            set { _documentData = value; }
        }

        public int fromModule
        {
            get { return _fromModule; }
            set { _fromModule = value; }
        }

        public int fromSubModule
        {
            get { return _fromSubModule; }
            set { _fromSubModule = value; }
        }

        public string fromLinkId
        {
            get { return _fromLinkId; }
            set { _fromLinkId = value; }
        }

        public string kontoNr
        {
            get { return _kontoNr; }
            set { _kontoNr = value; }
        }

        public string fileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        public string fileExtension
        {
            get { return _fileExtension; }
            set { _fileExtension = value; }
        }

        public long fileSize
        {
            get { return _fileSize; }
            set { _fileSize = value; }
        }

        public string description
        {
            get { return _description; }
            set { _description = value; }
        }

        public DateTime createdDate
        {
            get { return _createdDate; }
            set { _createdDate = value; }
        }

        public DateTime modifiedDate
        {
            get { return _modifiedDate; }
            set { _modifiedDate = value; }
        }

        public int createdBy
        {
            get { return _createdBy; }
            set { _createdBy = value; }
        }

        public int modifiedBy
        {
            get { return _modifiedBy; }
            set { _modifiedBy = value; }
        }

        public bool locked
        {
            get { return _locked; }
            set { _locked = value; }
        }

        public int lockedBy
        {
            get { return _lockedBy; }
            set { _lockedBy = value; }
        }

        public string mobil_id
        {
            get { return _mobil_id; }
            set { _mobil_id = value; }
        }



    }
}
