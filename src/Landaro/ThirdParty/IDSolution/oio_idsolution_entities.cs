/*
 * Data shapes for documents exchanged with the IDSolution API. IDS_Document holds a document's
 * header fields and a list of IDS_DocumentInstances, and each instance carries the content in one
 * format.
 */
using System.Collections.Generic;

namespace Landaro.ThirdParty.IDSolution
{
    class IDSolutionEntitiess
    {
        public IDSolutionEntitiess()
        {

        }
       
    }

    /// <summary>
    /// Every string defaults to empty and instances defaults to an empty list. Code such as
    /// GetDocument can therefore call Replace on senderIdent or FirstOrDefault on instances when
    /// those fields are not set.
    /// </summary>
    public class IDS_Document
    {
        public string id { get; set; } = "";
        public string objectClass { get; set; } = "";
        public string documentNumber { get; set; } = "";
        public string documentType { get; set; } = "";
        public string documentFormat { get; set; } = "";
        public string documentDate { get; set; } = "";
        public string senderIdent { get; set; } = "";
        public string senderName { get; set; } = "";
        public string senderReference { get; set; } = "";
        public string receiverIdent { get; set; } = "";
        public string receiverName { get; set; } = "";
        public string receiverReference { get; set; } = "";
        public string insertionDate { get; set; } = "";
        public string statusCode { get; set; } = "";
        public string statusText { get; set; } = "";
        public List<IDS_DocumentInstances> instances { get; set; } = new List<IDS_DocumentInstances>();
        public string fileValue { get; set; } = "";
        public string seqNo { get; set; } = "";


    }

    public class IDS_DocumentInstances
    {
        public string documentInstanceID { get; set; } = "";
        public string processingTime { get; set; } = "";
        /// <summary>
        /// Holds the document text. GetDocument parses it as XML when documentFormat contains
        /// OIOUBL.
        /// </summary>
        public string documentValue { get; set; } = "";
        public string fileValue { get; set; } = "";
        public string documentFormat { get; set; } = "";
        public string seqNo { get; set; } = "";
    }

}
