/*
 * Pulls incoming purchase documents from the IDSolution service and books each one as a purchase
 * invoice. get_files asks IDSolutionAPI for every document that carries the configured fetch
 * status code and hands each id to GetDocument, updating an optional wait form as it goes.
 * GetDocument loads the full document, finds the supplier from the sender's VAT number, parses the
 * first OIOUBL instance and passes it to add_annex.IDSolutionAddPurchaseInvoice. The dialog result
 * that comes back decides whether the document's status code is moved on in IDSolution.
 */
using Landaro.Utilities.Loader;
using Landaro.Utilities;
using Landaro.Parameters;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using Landaro.DAL;
using System.Windows.Forms;
using static Landaro.Utilities.Global_dialog_settings;

namespace Landaro.ThirdParty.IDSolution
{
    public class IDSolutionFiles
    {
        public static void get_files(WaitFormSmall _runWaitForm = null)
        {
            company_settings.settings = GlobalVar.ActiveId;

            try
            {
               
                List<IDS_Document> Unconfirms = IDSolutionAPI.DocumentsGet(company_settings.idsolution_status_get_purchase_order, false);

                if (Unconfirms.Count>0)
                {
                    int int_off_line = 0;

                    foreach (IDS_Document ff in Unconfirms)
                    {
                        if (_runWaitForm != null)
                            _runWaitForm.SetLoaderText("Indlæser IDSolution [" + int_off_line++.ToString() + " / " + Unconfirms.Count().ToString() + "]");

                        GetDocument(ff.id);
                    }
                }
             
               
            }
            catch (Exception ex)
            {
                // An exception from the list call, or from GetDocument outside its own try block,
                // ends the whole loop, and the remaining documents wait for the next call. Slashes
                // and spaces in the timestamp become underscores and colons are dropped.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_files (#get_files)", ex, "");
            }

        }

        public static void  GetDocument(string document_id)
        {
            IDS_Document document = IDSolutionAPI.DocumentGet(document_id);

            if (document != null)
            {
                DialogResult merge_status = DialogResult.Cancel;

                string KreditorNr = company_settings.doc_scan_default_supplier;
                // Suppliers are matched on VAT number. If the raw senderIdent finds none, the
                // lookup is retried with every "DK" removed, so "DK12345678" also finds a supplier
                // stored as "12345678". With no match at all, the default scan supplier stays in
                // KreditorNr.
                DataTable dt_find_supplier = DBKreditorFunc.GetKreditorByVATNumber(document.senderIdent);

                if (dt_find_supplier.Rows.Count == 0)
                {
                    dt_find_supplier = DBKreditorFunc.GetKreditorByVATNumber(document.senderIdent.Replace("DK", ""));
                }

                if (dt_find_supplier.Rows.Count > 0)
                {
                    // When several suppliers share the VAT number, the first row wins.
                    KreditorNr = dt_find_supplier.Rows[0]["KreditorNr"].ToString();
                }

                // Only an instance whose format name contains OIOUBL and that carries a value can
                // be booked. Instances in any other format are passed over.
                IDS_DocumentInstances DocumentInstance = document.instances.FirstOrDefault(w=>w.documentFormat.Contains("OIOUBL") &&  w.documentValue != null);

                if (DocumentInstance!=null)
                {
                    try
                    {
                        var xmlDocument = XDocument.Parse(DocumentInstance.documentValue);

                        merge_status = Landaro.ThirdParty.OIO_Purchase.add_annex.IDSolutionAddPurchaseInvoice(xmlDocument, KreditorNr, document.id);

                        // OK, Ignore and None all move the document to the after-fetch status
                        // code. Cancel leaves its status untouched, so it stays at the status it
                        // was fetched with.
                        if (merge_status == DialogResult.OK)
                        {
                            IDSolutionAPI.DocumentStatuscodeUpdate(document.id, company_settings.idsolution_status_after_get_purchase_order);
                        }
                        else if (merge_status == DialogResult.Cancel)
                        { }
                        else if (merge_status == DialogResult.Ignore || merge_status == DialogResult.None)
                        {
                            IDSolutionAPI.DocumentStatuscodeUpdate(document.id, company_settings.idsolution_status_after_get_purchase_order);
                        }
                        else
                        { }

                    }
                    catch (Exception ex_log)
                    {
                        // A parse or booking failure is shown and logged, but the status code is
                        // not updated, so the document keeps its current status.
                        Log_files.DebugErrorDialoge("", ex_log);
                        merge_status = DialogResult.Ignore;
                    }
                }
                else
                {
                    // A document with no usable OIOUBL instance is moved to the after-fetch status
                    // code, the same as a booked one.
                    IDSolutionAPI.DocumentStatuscodeUpdate(document.id, company_settings.idsolution_status_after_get_purchase_order);
                }

            }

        }
    }
}
