/*
 * Replaces one business key with another across the database: a debtor number, a product number or
 * a creditor number. Each static method opens a tracked transaction through Utilities.SqlTracking
 * and runs a fixed sequence of data-access calls that each return bool. The results pass through
 * one flag, so the first false skips every later step. A final step chosen by the type string
 * deletes or renames the old record, and the flag then decides between commit and rollback.
 * Callers get true only when the commit branch was taken; any exception thrown inside the try is
 * caught, rolled back and returned as false.
 */
using System;
using System.Windows.Forms;

namespace Landaro.Functions
{
    /// <summary>
    /// The class has only static methods and no fields, so the three operations keep no state of
    /// their own. What they share is the Utilities.SqlTracking transaction, which each method
    /// starts and ends within the same call.
    /// </summary>
    public class merge_rename
    {
        /// <summary>
        /// Moves every row that refers to creditor_old onto debitor_new in one tracked transaction,
        /// then either deletes the old debtor ("merge") or renames its own record ("rename").
        /// Returns false and rolls back if any step fails.
        /// </summary>
        public static bool Change_Debitor(string debitor_new, string creditor_old, string type)
        {
            // Each step below runs only while every earlier one succeeded, so the first failure
            // skips all later updates and leads to the rollback.
            bool _return = true;
            
            // StartTracking sits inside the try, so a failure to open the transaction also ends in
            // the catch block and the method returns false.
            try
            {
                // Every update from here on belongs to this one transaction and is made permanent
                // only by the commit at the end.
                Utilities.SqlTracking.StartTracking();

                // Every DAL call gets the new number first and the old number second. Any step
                // added to this list must keep that order, or it would move rows in the opposite
                // direction from the rest of the sequence.
                if (_return)
                    _return = DAL.db_debitor_merge_func.upd_deb_AbbKart(debitor_new, creditor_old);

                // How the flag works: if upd_deb_AbbKart returned false, _return is false here.
                // This call and all the remaining ones are then skipped, and control falls through
                // to the rollback branch with nothing more written.
                if (_return)
                    _return = DAL.db_debitor_merge_func.upd_deb_AbbLines(debitor_new, creditor_old);

                if (_return)
                    _return = DAL.db_debitor_merge_func.upd_deb_Addresses(debitor_new, creditor_old);

                if (_return)
                    _return = DAL.db_debitor_merge_func.upd_deb_CRMContacts(debitor_new, creditor_old);

                if (_return)
                    _return = DAL.db_debitor_merge_func.upd_deb_Debpost(debitor_new, creditor_old);

                if (_return)
                    _return = DAL.db_debitor_merge_func.upd_deb_DebpostRykker(debitor_new, creditor_old);

                if (_return)
                    _return = DAL.db_debitor_merge_func.upd_deb_DebRenteRykkerHist(debitor_new, creditor_old);

                if (_return)
                    _return = DAL.db_debitor_merge_func.upd_deb_DocHistory(debitor_new, creditor_old);

                if (_return)
                    _return = DAL.db_debitor_merge_func.upd_deb_Documents(debitor_new, creditor_old);

                // FAKHVD and FAKHVD_TMP each get their own call, as do OPGHVD and ProjHVD with
                // their _TMP tables below. A reference held in only one table of a pair is still
                // reached by that table's own step.
                if (_return)
                    _return = DAL.db_debitor_merge_func.upd_deb_FAKHVD(debitor_new, creditor_old);

                if (_return)
                    _return = DAL.db_debitor_merge_func.upd_deb_FAKHVD_TMP(debitor_new, creditor_old);

                if (_return)
                    _return = DAL.db_debitor_merge_func.upd_deb_InvenTransactions(debitor_new, creditor_old);

                if (_return)
                    _return = DAL.db_debitor_merge_func.upd_deb_KasseKladde(debitor_new, creditor_old);

                if (_return)
                    _return = DAL.db_debitor_merge_func.upd_deb_KasseKladdeBogf(debitor_new, creditor_old);

                if (_return)
                    _return = DAL.db_debitor_merge_func.upd_deb_OPGHVD(debitor_new, creditor_old);

                if (_return)
                    _return = DAL.db_debitor_merge_func.upd_deb_OPGHVD_TMP(debitor_new, creditor_old);

                // PosComplaint and PosKasseKart are updated by separate DAL methods like every
                // other table here. Each returns its own bool, so a failure in either one stops
                // the sequence at that point.
                if (_return)
                    _return = DAL.db_debitor_merge_func.upd_deb_PosComplaint(debitor_new, creditor_old);

                if (_return)
                    _return = DAL.db_debitor_merge_func.upd_deb_PosKasseKart(debitor_new, creditor_old);

                if (_return)
                    _return = DAL.db_debitor_merge_func.upd_deb_ProjHVD(debitor_new, creditor_old);

                if (_return)
                    _return = DAL.db_debitor_merge_func.upd_deb_ProjHVD_TMP(debitor_new, creditor_old);

                if (_return)
                    _return = DAL.db_debitor_merge_func.upd_deb_TextArchiv(debitor_new, creditor_old);

                if (_return)
                    _return = DAL.db_debitor_merge_func.upd_deb_ServiceKartotek(debitor_new, creditor_old);
                
                if (_return)
                    _return = DAL.db_debitor_merge_func.upd_deb_Udligninger(debitor_new, creditor_old);

                if (_return)
                    _return = DAL.db_debitor_merge_func.upd_deb_UdlignKladde(debitor_new, creditor_old);

                // Varepost is the last reference update. If type is neither "merge" nor "rename",
                // no delete or rename runs after it, and the moved references are committed while
                // the old debtor row stays as it was.
                if (_return)
                    _return = DAL.db_debitor_merge_func.upd_deb_Varepost(debitor_new, creditor_old);


                // The old debtor is deleted only after every reference to it has been moved, so no
                // related row is left pointing at a deleted record.
                if (_return && type.ToLower() == "merge")
                    _return = DAL.db_debitor_merge_func.del_debitor(creditor_old);

                else if (_return && type.ToLower() == "rename")
                    _return = _return = DAL.db_debitor_merge_func.upd_deb_Deb_values(debitor_new, creditor_old);

                // Commit only when every step succeeded, otherwise the rollback undoes all the
                // partial updates.
                if (_return)
                    Utilities.SqlTracking.CommitTransAction();
                else
                    Utilities.SqlTracking.RollBackTracking();
            }
            catch
            {
                // An exception marks the result as failed, so a caller sees false when the work
                // was rolled back.
                Utilities.SqlTracking.RollBackTracking();
                // Setting false here matters because _return can still be true when the exception
                // is thrown, for example when CommitTransAction itself throws after every step
                // succeeded.
                _return = false;
            }

            // True means every reference update returned true, the delete or rename returned true
            // when type asked for one, and the commit call completed without throwing.
            return _return;
        }

        /// <summary>
        /// Replaces product_old with product_new in every table and column that holds a product
        /// number, then renames the product row itself when type is "rename". The whole change is
        /// one tracked transaction.
        /// </summary>
        public static bool Change_Product(string product_new, string product_old, string type)
        {
            // Uses the same single-flag scheme as Change_Debitor. The flag starts true and each
            // step overwrites it with its own result, so one false carries through to the
            // rollback.
            bool _return = true;

            try
            {

                // Every update below runs inside this transaction until the commit or rollback at
                // the end. The settings saves further down go through their own methods and do not
                // use this call.
                Utilities.SqlTracking.StartTracking();

                // The last argument is passed per table, and most calls pass true. It is false
                // only for ItemImportStat, Varereg and VareStatus.
                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("AbbLines", "VareNr", product_new, product_old, true);

                // Each call names a table and a column as strings. Adding a new product reference
                // means adding one more guarded call with the table name, the column name, the new
                // and old numbers, and the flag used for that table.
                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("AbbType", "VareNr", product_new, product_old, true);

                // A table with both HovedVareNr and VareNr gets two calls, one per column. For a
                // line where both columns equal product_old, both hold product_new after the two
                // steps. A line with only VareNr matching has only that column changed.
                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("ABKLIN", "HovedVareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("ABKLIN", "VareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("ABKLIN_TMP", "HovedVareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("ABKLIN_TMP", "VareNr", product_new, product_old, true);

                // Documents and TextArchiv use their own update methods instead of the generic
                // table and column call.
                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_document_column_with_product_no( product_new, product_old, true);

                // FAKLIN, FAKLIN_HIS and FAKLIN_TMP each get the same two column calls. The
                // pattern repeats for LREGLIN, OPGLIN, OPGLIN_DEL, ProjLIN and PurchLine with
                // their companion tables.
                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("FAKLIN", "HovedVareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("FAKLIN", "VareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("FAKLIN_HIS", "HovedVareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("FAKLIN_HIS", "VareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("FAKLIN_TMP", "HovedVareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("FAKLIN_TMP", "VareNr", product_new, product_old, true);

                // A column holding a default, such as DefaultVareNr, is changed by the same
                // generic call as a line's product column. A stored default equal to product_old
                // therefore becomes product_new as part of this transaction.
                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("ImportDef", "DefaultVareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("inven_serie_no", "item_no", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("InvenJourEntries", "item_number", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("InvenProposal", "item_number", product_new, product_old, true);

                // item_no_from and item_no_to are two columns of one table and need separate
                // calls. A row whose two bounds both equal product_old is changed by both steps. A
                // row with only one matching bound is changed by just one of them.
                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("InvenRegCalculate_settings", "item_no_from", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("InvenRegCalculate_settings", "item_no_to", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("InvenSum", "item_number", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("InvenTransactions", "item_number", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("inven_counting", "VareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("ItemImport", "VareNr", product_new, product_old, true);

                // This call passes false where the neighbouring ItemImport and LagScan calls pass
                // true. The value is chosen per table, so a copied line must take the flag that
                // belongs to its own table.
                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("ItemImportStat", "VareNr", product_new, product_old, false);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("LagScan", "VareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("LagScanStat", "VareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("LREGLIN", "HovedVareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("LREGLIN", "VareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("LREGLIN_TMP", "HovedVareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("LREGLIN_TMP", "VareNr", product_new, product_old, true);

                // Medarbejder stores product numbers in two columns, Product_no and
                // Product_no_appendix, and each is handled by its own call.
                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("Medarbejder", "Product_no", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("Medarbejder", "Product_no_appendix", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("oio_import_settings", "product", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("OPGLIN", "HovedVareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("OPGLIN", "VareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("OPGLIN_DEL", "HovedVareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("OPGLIN_DEL", "VareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("OPGLIN_TMP", "HovedVareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("OPGLIN_TMP", "VareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("PosComplaint", "ComplaintVareNr", product_new, product_old, true);
                
                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("PosComplaint", "ComplaintVareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("PosLine", "ItemNumber", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("PosLineCommittee", "ItemNumber", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("PosLinePark", "ItemNumber", product_new, product_old, true);

                // PosSettings has three separate product columns, so it needs three calls. A
                // settings row that uses product_old only in GiftCardsItemNo is changed by this
                // step and left alone by the next two.
                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("PosSettings", "GiftCardsItemNo", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("PosSettings", "PaymentInItemNo", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("PosSettings", "PaymentOutItemNo", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("ProjBudgetInvoice", "product_no", product_new, product_old, true);
                
                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("ProjLIN", "HovedVareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("ProjLIN", "VareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("ProjLIN_TMP", "HovedVareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("ProjLIN_TMP", "VareNr", product_new, product_old, true);
                
                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("PurchLine", "HovedVareNr", product_new, product_old, true);
                
                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("PurchLine", "VareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("PurchLine_TMP", "HovedVareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("PurchLine_TMP", "VareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("ServiceKartotek", "VareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("ServiceProduktLine", "VareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("ServiceType", "VareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("Vare_shop_data", "VareNr", product_new, product_old, true);
                
                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("Vare_shop_images", "VareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("VareCount", "VareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("Varepost", "VareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("VarePris", "VareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("VarePrisSalg", "VareNr", product_new, product_old, true);

                // Varereg is the second table passed false, and its column is spelled Varenr
                // rather than VareNr. The table and column names are passed through as strings
                // exactly as written.
                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("Varereg", "Varenr", product_new, product_old, false);
                
                // Both SamleVareNr and VareNr in VareSamle are updated, so product_old is replaced
                // in whichever of the two columns holds it.
                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("VareSamle", "SamleVareNr", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("VareSamle", "VareNr", product_new, product_old, true);
                
                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("VARESER", "VareNr", product_new, product_old, true);

                // VareStatus is the last table called with false. Work_task_lines and its Temp
                // table after it go back to true.
                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("VareStatus", "VareNr", product_new, product_old, false);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("Work_task_lines", "product_no", product_new, product_old, true);

                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_column_with_product_no("Work_task_lines_Temp", "product_no", product_new, product_old, true);

                // TextArchiv is the last reference update before the settings checks. Like
                // Documents, it uses its own method, and the table name is not passed as a string.
                if (_return)
                    _return = DAL.db_product_merge_func.upd_table_TextArchiv_column_with_product_no( product_new, product_old, true);


                // company_settings
                Parameters.company_settings.settings = Utilities.GlobalVar.ActiveId;

                // The settings checks below run even when _return is already false, and they save
                // through their own methods, so they are not held back by the _return checks.
                if (Parameters.company_settings.doc_scan_default_product == product_old)
                {
                    // The value is replaced and saved only when it equals product_old. A setting
                    // that points at any other product is neither changed nor saved.
                    Parameters.company_settings.doc_scan_default_product = product_new;
                    Parameters.company_settings.save_settings();
                }

                //creditor_settings
                Parameters.creditor_settings.set_settings(Utilities.GlobalVar.ActiveId, 0);
                // The compare runs after set_settings is called with the active id and 0. The save
                // in the block below passes the same two values plus the current user id.
                if (Parameters.creditor_settings.buy_book_item_no_finans_lines == product_old)
                {
                    // For example, if buy_book_item_no_finans_lines equals product_old, it is set
                    // to product_new and then saved. If it holds any other value, this block is
                    // skipped entirely.
                    Parameters.creditor_settings.buy_book_item_no_finans_lines = product_new;
                    Parameters.creditor_settings.save_settings(Utilities.GlobalVar.ActiveId, 0, Utilities.GlobalVar._CurrentUserId);
                }

                // workorder_settings
                Parameters.workorder_settings.get_settings(Utilities.GlobalVar.ActiveId, 0, Utilities.GlobalVar._CurrentUserId);
                // workorder_settings is read with get_settings using the same three arguments that
                // save_settings receives below, so the value is written back under the same id, 0
                // and user id.
                if (Parameters.workorder_settings.wo_prompt_assembly_service_product == product_old)
                {
                    // Only wo_prompt_assembly_service_product is compared and replaced, and only
                    // when it equals product_old.
                    Parameters.workorder_settings.wo_prompt_assembly_service_product = product_new;
                    Parameters.workorder_settings.save_settings(Utilities.GlobalVar.ActiveId, 0, Utilities.GlobalVar._CurrentUserId);
                }

                // On "rename" the product's own Vare row is renamed last, after every referencing
                // row already carries the new number. On "merge" the old Vare row is left in
                // place.
                if (_return && type.ToLower() == "rename")
                    _return = _return = DAL.db_product_merge_func.upd_table_column_with_product_no("Vare", "VareNr", product_new, product_old,true);

                // The commit comes after the settings checks, so it is reached only once they have
                // run. If a settings read or save throws, control jumps to the catch and the table
                // updates are rolled back instead.
                if (_return)
                    Utilities.SqlTracking.CommitTransAction();
                else
                    Utilities.SqlTracking.RollBackTracking();
            }
            catch
            {
                // Any exception lands here, including one from the settings reads or saves or from
                // the rename. The transaction is rolled back and the method returns false.
                Utilities.SqlTracking.RollBackTracking();
                _return = false;
            }

            // True means every table update, the rename when type is "rename", and the commit call
            // all completed.
            return _return;
        }

        /// <summary>
        /// Same pattern as Change_Debitor for creditors. References are moved first, then the old
        /// creditor is deleted ("merge") or renamed ("rename"). Any other type value moves the
        /// references without deleting or renaming the creditor.
        /// </summary>
        public static bool Change_Creditor(string creditor_new, string creditor_old, string type)
        {
            // Creditor numbers use the same flag scheme with a shorter list: thirteen reference
            // updates run before the final merge or rename step.
            bool _return = true;
            
            try
            {
                // The transaction is opened inside the try, so a failure here also returns false
                // through the catch block.
                Utilities.SqlTracking.StartTracking();

                // The arguments follow the same order as in the other two methods: creditor_new
                // first, creditor_old second.
                if (_return)
                    _return = DAL.db_creditor_merge_func.upd_cre_Addresses(creditor_new, creditor_old);

                if (_return)
                    _return = DAL.db_creditor_merge_func.upd_cre_DocHistory(creditor_new, creditor_old);

                if (_return)
                    _return = DAL.db_creditor_merge_func.upd_cre_Documents(creditor_new, creditor_old);

                if (_return)
                    _return = DAL.db_creditor_merge_func.upd_cre_InvenTransactions(creditor_new, creditor_old);

                if (_return)
                    _return = DAL.db_creditor_merge_func.upd_cre_KasseKladde(creditor_new, creditor_old);

                if (_return)
                    _return = DAL.db_creditor_merge_func.upd_cre_KasseKladdeBogf(creditor_new, creditor_old);

                if (_return)
                    _return = DAL.db_creditor_merge_func.upd_cre_Krepost(creditor_new, creditor_old);

                // PurchTable and PurchTable_TMP are updated by separate calls, so a reference held
                // in either table is moved by its own step.
                if (_return)
                    _return = DAL.db_creditor_merge_func.upd_cre_PurchTable(creditor_new, creditor_old);

                if (_return)
                    _return = DAL.db_creditor_merge_func.upd_cre_PurchTable_TMP(creditor_new, creditor_old);

                if (_return)
                    _return = DAL.db_creditor_merge_func.upd_cre_TextArchiv(creditor_new, creditor_old);

                if (_return)
                    _return = DAL.db_creditor_merge_func.upd_cre_Udligninger(creditor_new, creditor_old);

                if (_return)
                    _return = DAL.db_creditor_merge_func.upd_cre_UdlignKladde(creditor_new, creditor_old);

                // Rows in Vare that refer to creditor_old are moved before the creditor itself is
                // deleted or renamed. This is the last reference update.
                if (_return)
                    _return = DAL.db_creditor_merge_func.upd_cre_Vare(creditor_new, creditor_old);


                // type is compared in lower case, so "Merge" and "MERGE" are treated the same. A
                // null type throws, and the catch block then rolls back.
                if (_return && type.ToLower() == "merge")
                    _return = DAL.db_creditor_merge_func.del_creditor(creditor_old);

                else if (_return && type.ToLower() == "rename")
                    _return = DAL.db_creditor_merge_func.upd_cre_Kreditor(creditor_new, creditor_old);

                // The commit runs only when every reference update and the chosen final step
                // returned true. Any false along the way leads to the rollback in the else branch.
                if (_return)
                    Utilities.SqlTracking.CommitTransAction();
                else
                    Utilities.SqlTracking.RollBackTracking();
            }
            catch
            {
                // As in Change_Debitor, the result is false after this rollback.
                Utilities.SqlTracking.RollBackTracking();
                // _return may still be true when the commit call throws, so it is set to false
                // here explicitly.
                _return = false;
            }

            // The result tells the caller whether the commit branch was taken without an
            // exception.
            return _return;
        }

    }
}
