/*
 * Checks a draft sales order before it is booked and reports each problem as an ERROR message
 * instead of throwing. ValidateHeader checks the header fields that the sales settings demand at
 * the end. ValidateLines checks each item line for an item that can be looked up and a quantity
 * other than 0. Both build and return a new list, which is empty when nothing is wrong, so a
 * caller can merge the two results and stop the booking when the merged list holds any entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using EF = Landaro.Utilities.EF;

namespace Landaro.Shared_forms
{
    public partial class BookSalesOrder
    {
        /// <summary>
        /// Checks the order header before booking: the fields that the sales settings require at
        /// the end (task type, dimension, customer ref, sales person, our ref) must be filled in.
        /// </summary>
        public static List<MsgList> ValidateHeader(EF.FAKHVD_TMP InvoiceHeader, List<EF.FAKLIN_TMP> InvoiceLines)
        {
            List<MsgList> MsgArray = new List<MsgList>();
            // The voucher number goes into ExtraText of every header message, so the user can tell
            // the orders apart when several are checked together.
            string extra = "Bilagsnr: " + Convert.ToString(InvoiceHeader.BilagsNr);
            // A null TaskType is read as 0, so an unset job type fails the same way as an explicit
            // 0.
            if (sales_settings.check_for_work_task_type_by_end && (InvoiceHeader.TaskType ?? 0) <= 0)
                MsgArray.Add(new MsgList { Type = "ERROR", NameLabel = "Salgsordre", Name = "Mangler at blive udfyldt", ShortText = "Der mangler at blive valgt en Jobtype.", Text = "Der mangler at blive valgt en Jobtype.", ExtraText = extra, Annex_no = InvoiceHeader.BilagsNr });
            // Dim is read through its string form. A null value, text that is not a whole number,
            // or a number of 0 or less all give the error. Example: "12" passes, "A1" and "0"
            // fail.
            if (sales_settings.check_for_dimension_by_end && (!int.TryParse(Convert.ToString(InvoiceHeader.Dim), out int _dimension) || _dimension <= 0))
                MsgArray.Add(new MsgList { Type = "ERROR", NameLabel = "Salgsordre", Name = "Mangler at blive udfyldt", ShortText = "Der mangler at blive valgt en Dimension.", Text = "Der mangler at blive valgt en Dimension.", ExtraText = extra, Annex_no = InvoiceHeader.BilagsNr });
            if (sales_settings.check_for_customer_ref_by_end && string.IsNullOrWhiteSpace(InvoiceHeader.KundeReference))
                MsgArray.Add(new MsgList { Type = "ERROR", NameLabel = "Salgsordre", Name = "Mangler at blive udfyldt", ShortText = "Der mangler at angive Kunderef.", Text = "Der mangler at angive Kunderef.", ExtraText = extra, Annex_no = InvoiceHeader.BilagsNr });
            if (sales_settings.check_for_sales_person_by_end && (InvoiceHeader.sales_person ?? 0) <= 0)
                MsgArray.Add(new MsgList { Type = "ERROR", NameLabel = "Salgsordre", Name = "Mangler at blive udfyldt", ShortText = "Der mangler at blive valgt en Sælger.", Text = "Der mangler at blive valgt en Sælger.", ExtraText = extra, Annex_no = InvoiceHeader.BilagsNr });
            if (sales_settings.check_for_our_ref_by_end && string.IsNullOrWhiteSpace(InvoiceHeader.OrdreReference))
                MsgArray.Add(new MsgList { Type = "ERROR", NameLabel = "Salgsordre", Name = "Mangler at blive udfyldt", ShortText = "Der mangler at angive Vores ref.", Text = "Der mangler at angive Vores ref.", ExtraText = extra, Annex_no = InvoiceHeader.BilagsNr });
            return MsgArray;
        }

        /// <summary>
        /// Checks the order lines before booking: an item line needs an active item and a quantity
        /// other than 0.
        /// </summary>
        public static List<MsgList> ValidateLines(EF.FAKHVD_TMP InvoiceHeader, List<EF.FAKLIN_TMP> InvoiceLines)
        {
            List<MsgList> MsgArray = new List<MsgList>();
            // Only lines of type Vare are checked, and other line types pass unchecked. Sorting by
            // LinieNr puts the messages in the order the lines appear on the order.
            foreach (EF.FAKLIN_TMP o in InvoiceLines.Where(w => w.LinieType == (short)SalesLineTypes.Vare).OrderBy(o => o.LinieNr))
            {
                string extra = "Bilagsnr: " + Convert.ToString(InvoiceHeader.BilagsNr) + " LinjeNr: " + o.LinieNr;
                // When the product lookup returns null, the quantity test is skipped for that
                // line, so each line yields at most one message.
                if (ProductTools.GetStaticProduct(o.VareNr) == null)
                    MsgArray.Add(new MsgList { Type = "ERROR", NameLabel = "Salgsordre", Name = "Vare på linje", ShortText = "Vare " + o.VareNr + " findes ikke eller er ikke sat til aktiv.", Text = "Vare " + o.VareNr + " findes ikke eller er ikke sat til aktiv.", ExtraText = extra, Annex_no = InvoiceHeader.BilagsNr, LineNo = o.LinieNr });
                else if ((o.Antal ?? 0.00M) == decimal.Zero)
                    MsgArray.Add(new MsgList { Type = "ERROR", NameLabel = "Salgsordre", Name = "Antal på en linje", ShortText = "Antal må ikke være 0.", Text = "Antal må ikke være 0.", ExtraText = extra, Annex_no = InvoiceHeader.BilagsNr, LineNo = o.LinieNr });
            }
            return MsgArray;
        }
    }
}
