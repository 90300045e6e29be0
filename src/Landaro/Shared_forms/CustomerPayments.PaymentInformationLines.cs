/*
 * Declares plain data holders, nested in CustomerPayments, for one block of payment information: a
 * start record, one completed-payments record, a list of completed-collection records and an end
 * record, grouped by PaymentInformationLines. Every field is a string auto-property with no
 * parsing, trimming or validation, so values stay exactly as assigned, including any padding. Each
 * record class overrides ToString to print its type name followed by each field as name: value in
 * declaration order, which makes a record readable in log or debug output.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinTabControl;
using Landaro.Utilities.EF;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.DAL.LedgerJournal_ClassLibrary;
using Landaro.DAL;



namespace Landaro.Shared_forms
{
    public partial class CustomerPayments : Form
    {
        #region Structur
        /// <summary>
        /// Groups the records of one block; nothing here requires any part to be set or the list to
        /// exist, so a new instance has all four properties null until a caller fills them.
        /// </summary>
        private class PaymentInformationLines
        {
            public Type002_PaymentInformationStart PaymentInformationStart { get; set; }
            public Type042_CompletedPayments_0500 CompletedPayments_0500 { get; set; }
            /// <summary>
            /// Only the collection records are held as a list, so one block can carry zero or more
            /// of them next to the single completed-payments record.
            /// </summary>
            public List<Type042_CompletedCollection_0580> CompletedCollection_0580 { get; set; }
            public Type992_PaymentInformationEnd PaymentInformationEnd { get; set; }

        }
        /// <summary>
        /// Header record of a block; it shares SystemID, RecordType, DataSupplierNo and
        /// DataDeliveryType with the end record, so the two can be compared field by field to pair
        /// them.
        /// </summary>
        private class Type002_PaymentInformationStart
        {
            public string SystemID { get; set; }
            public string RecordType { get; set; }
            public string DataSupplierNo { get; set; }
            public string Filler01 { get; set; }
            public string DataDeliveryType { get; set; }
            public string Filler02 { get; set; }
            public string FillerTest { get; set; }
            /// <summary>
            /// Date is kept as raw text with no format imposed, so any conversion to a date value
            /// must happen wherever it is read.
            /// </summary>
            public string Date { get; set; }
            public string Filler03 { get; set; }

            /// <summary>
            /// Interpolating a null string yields an empty string, so unset fields print as "Name:
            /// " rather than throwing.
            /// </summary>
            public override string ToString()
            {
                return
                    $"{nameof(Type002_PaymentInformationStart)}(" +
                     $"{nameof(SystemID)}: {SystemID}, " +
                    $"{nameof(RecordType)}: {RecordType}, " +
                    $"{nameof(DataSupplierNo)}: {DataSupplierNo}, " +
                    $"{nameof(Filler01)}: {Filler01}, " +
                    $"{nameof(DataDeliveryType)}: {DataDeliveryType}, " +
                    $"{nameof(Filler02)}: {Filler02}, " +
                     $"{nameof(FillerTest)}: {FillerTest}, " +
                    $"{nameof(Date)}: {Date}, " +
                    $"{nameof(Filler03)}: {Filler03})";
            }

        }
        /// <summary>
        /// Holds three sign and amount pairs, with each sign stored apart from its amount text, so
        /// a numeric value only exists once a caller combines a pair.
        /// </summary>
        private class Type042_CompletedPayments_0500
        {
            public string SystemID { get; set; }
            public string RecordType { get; set; }
            public string Filler01 { get; set; }
            public string CreditorNo { get; set; }
            public string TransactionCode { get; set; }
            public string TaskNo { get; set; }
            public string Filler02 { get; set; }
            /// <summary>
            /// Sign01 belongs to Amount01, Sign02 to Amount02 and Sign03 to Amount03; for example,
            /// Sign01 "-" with Amount01 "0000012500" stays two separate strings until a caller
            /// converts them.
            /// </summary>
            public string Sign01 { get; set; }
            public string Amount01 { get; set; }
            public string Sign02 { get; set; }
            public string Amount02 { get; set; }
            public string Sign03 { get; set; }
            public string Amount03 { get; set; }
            public string RegistrationNo { get; set; }
            public string Account { get; set; }
            public string Filler03 { get; set; }

            public override string ToString()
            {
                return
                    $"{nameof(Type042_CompletedPayments_0500)}(" +
                     $"{nameof(SystemID)}: {SystemID}, " +
                    $"{nameof(RecordType)}: {RecordType}, " +
                    $"{nameof(Filler01)}: {Filler01}, " +
                    $"{nameof(CreditorNo)}: {CreditorNo}, " +
                    $"{nameof(TransactionCode)}: {TransactionCode}, " +
                    $"{nameof(TaskNo)}: {TaskNo}, " +
                    $"{nameof(Filler02)}: {Filler02}, " +
                     $"{nameof(Sign01)}: {Sign01}, " +
                    $"{nameof(Amount01)}: {Amount01}, " +
                   $"{nameof(Sign02)}: {Sign02}, " +
                    $"{nameof(Amount02)}: {Amount02}, " +
                    $"{nameof(Sign03)}: {Sign03}, " +
                    $"{nameof(Amount03)}: {Amount03}, " +
                    $"{nameof(RegistrationNo)}: {RegistrationNo}, " +
                    $"{nameof(Account)}: {Account}, " +
                    $"{nameof(Filler03)}: {Filler03})";
            }
        }
        /// <summary>
        /// Collection record; compared with the completed-payments record it adds CustomerNo and
        /// Date and carries a single Sign and Amount pair instead of three.
        /// </summary>
        private class Type042_CompletedCollection_0580
        {
            public string SystemID { get; set; }
            public string RecordType { get; set; }
            public string Filler01 { get; set; }
            public string CreditorNo { get; set; }
            public string TransactionCode { get; set; }
            public string TaskNo { get; set; }
            public string CustomerNo { get; set; }
            public string Filler02 { get; set; }
            public string Date { get; set; }
            public string Sign { get; set; }
            /// <summary>
            /// Amount is text like the other amounts, so leading zeros or padding from the source
            /// are kept unchanged.
            /// </summary>
            public string Amount { get; set; }
            public string RegistrationNo { get; set; }
            public string Account { get; set; }
            public string Filler03 { get; set; }

            public override string ToString()
            {
                return
                    $"{nameof(Type042_CompletedCollection_0580)}(" +
                     $"{nameof(SystemID)}: {SystemID}, " +
                    $"{nameof(RecordType)}: {RecordType}, " +
                    $"{nameof(Filler01)}: {Filler01}, " +
                    $"{nameof(CreditorNo)}: {CreditorNo}, " +
                    $"{nameof(TransactionCode)}: {TransactionCode}, " +
                    $"{nameof(TaskNo)}: {TaskNo}, " +
                    $"{nameof(CustomerNo)}: {CustomerNo}, " +
                    $"{nameof(Filler02)}: {Filler02}, " +
                    $"{nameof(Date)}: {Date}, " +
                     $"{nameof(Sign)}: {Sign}," +
                    $"{nameof(Amount)}: {Amount}," +
                    $"{nameof(RegistrationNo)}: {RegistrationNo}, " +
                    $"{nameof(Account)}: {Account}, " +
                    $"{nameof(Filler03)}: {Filler03} " +             ")";
            }
        }
        /// <summary>
        /// Trailer record of a block; it repeats the header's identifying fields and adds a record
        /// count in place of the header's Date and FillerTest.
        /// </summary>
        private class Type992_PaymentInformationEnd
        {
            public string SystemID { get; set; }
            public string RecordType { get; set; }
            public string DataSupplierNo { get; set; }
            public string Filler01 { get; set; }
            public string DataDeliveryType { get; set; }
            public string Filler02 { get; set; }
            /// <summary>
            /// The count of type-042 records is held as text, and nothing in these classes compares
            /// it with the number of records actually stored in PaymentInformationLines.
            /// </summary>
            public string NoOfRecordType042 { get; set; }
            public string Filler03 { get; set; }

            /// <summary>
            /// Uses the same name: value layout as the header, so unset fields again print as empty
            /// values.
            /// </summary>
            public override string ToString()
            {
                return
                    $"{nameof(Type992_PaymentInformationEnd)}(" +
                     $"{nameof(SystemID)}: {SystemID}, " +
                    $"{nameof(RecordType)}: {RecordType}, " +
                    $"{nameof(DataSupplierNo)}: {DataSupplierNo}, " +
                    $"{nameof(Filler01)}: {Filler01}, " +
                    $"{nameof(DataDeliveryType)}: {DataDeliveryType}, " +
                    $"{nameof(Filler02)}: {Filler02}, " +
                     $"{nameof(NoOfRecordType042)}: {NoOfRecordType042}, " +
                    $"{nameof(Filler03)}: {Filler03})";
            }
        }
        #endregion
    }
}
