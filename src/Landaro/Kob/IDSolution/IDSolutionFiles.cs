/*
 * Imports IDSolution documents as purchase invoices. get_files fetches the document list, shows
 * progress on the optional wait form and passes each id to GetDocument. GetDocument picks a
 * supplier by the sender's VAT number, parses the first instance as XML and hands it to
 * add_annex.IDSolutionAddPurchaseInvoice, whose dialog result decides whether the status code is
 * updated.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;

namespace Landaro.Kob.IDSolution
{
    public class IDSolutionFiles
    {
        #region IDSolution get_files
        /// <summary>
        /// henter dokumenter fra IDSolution
        /// </summary>
        /// <param name="_runWaitForm"></param>
        public static void get_files( Utilities.Loader.WaitFormSmall _runWaitForm)
        { 
            Parameters.company_settings.settings = Utilities.GlobalVar.ActiveId;
            
            try
            { 
                var ids_list = ThirdParty.IDSolution.IDSolutionAPI.DocumentsGet(1000, false);

                if (ids_list.Count > 0)
                {
                    int loadCount = 0;
                    
                    foreach (var ids_document in ids_list)
                    {
                        if(_runWaitForm != null)
                            _runWaitForm.SetLoaderText("Indlæser IDSolution [" + loadCount++ + " / " + ids_list.Count().ToString() + "]");

                        GetDocument(ids_document.id);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown by GetDocument outside its own try block also land here and
                // stop the loop. In the timestamp, slashes and spaces become underscores and
                // colons are dropped, so 13:45:10 becomes 134510.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_files (#get_files)", ex, "");
            }
        }

        public static void GetDocument(string document_id)
        {
            var ids_doc = ThirdParty.IDSolution.IDSolutionAPI.DocumentGet(document_id);

            if (ids_doc != null)
            {
                DialogResult kob_type = DialogResult.Cancel;

                string supplier = Parameters.company_settings.doc_scan_default_supplier;
                string product = Parameters.company_settings.doc_scan_default_product;

                var kreditorTable = DAL.DBKreditorFunc.GetKreditorByVATNumber(ids_doc.senderIdent);
                
                // If no creditor matches, the lookup is retried with every "DK" removed, so
                // "DK12345678" is also tried as "12345678".
                if (kreditorTable.Rows.Count == 0) kreditorTable = DAL.DBKreditorFunc.GetKreditorByVATNumber(ids_doc.senderIdent.Replace("DK", ""));
                if(kreditorTable.Rows.Count > 0)  supplier = kreditorTable.Rows[0]["KreditorNr"].ToString();

                // With no instance, nothing is imported and the status is left unchanged.
                var ids_doc_instance = ids_doc.instances.FirstOrDefault();

                if (ids_doc_instance != null)
                {
                    try
                    {
                        XDocument xdoc = XDocument.Parse(ids_doc_instance.documentValue);

                        kob_type = add_annex.IDSolutionAddPurchaseInvoice(xdoc, supplier, product, ids_doc.id);

                        // OK and Ignore both set status code 1100, while Cancel returns without
                        // changing the status.
                        if (kob_type == DialogResult.OK) 
                            ThirdParty.IDSolution.IDSolutionAPI.DocumentStatuscodeUpdate(ids_doc.id, 1100);
                        else if (kob_type == DialogResult.Cancel) 
                            return;
                        else if (kob_type == DialogResult.Ignore)
                            ThirdParty.IDSolution.IDSolutionAPI.DocumentStatuscodeUpdate(ids_doc.id, 1100);
                    }
                    catch (Exception ex)
                    {
                        // This failure is logged and swallowed, so get_files goes on to the next
                        // document.
                        Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "IDSolutionFiles.cs (#GetDocument " + ids_doc.id + ")", ex, "");
                        kob_type = DialogResult.Ignore;
                    }
                }
            }
        }
        #endregion
    }    
}
