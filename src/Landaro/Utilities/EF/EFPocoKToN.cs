/*
 * Declares plain data classes made of public auto-properties, with no constructors, validation or
 * logic apart from one read-only property on Module_Items that mirrors Module_Id. No class
 * declares a property whose type is another class from this group, so any relation between them is
 * expressed only through plain key values such as ids and Company numbers. Value-type properties
 * declared as Nullable<T> can hold null. Plain int, short, bool and DateTime properties always
 * hold a value and read as 0, false or DateTime.MinValue until set, while strings and byte arrays
 * start as null.
 */
using System;
using System.Data.Entity;
namespace Landaro.Utilities.EF
{
    /// <summary>
    /// Flat record in which id and Company are the only non-nullable members, so a new instance
    /// starts with both at 0 and every other property null.
    /// </summary>
    public class Kreditor
    {
        public int id { get; set; }
        public int Company { get; set; }
        public string KreditorNr { get; set; }
        public string Navn { get; set; }
        public string Adresse1 { get; set; }
        public string Adresse2 { get; set; }
        public string PostNr { get; set; }
        public string Bynavn { get; set; }
        public string Telefon { get; set; }
        public string SECVR { get; set; }
        public string Email { get; set; }
        public string Homepage { get; set; }
        public string Valuta { get; set; }
        public string Kontakt { get; set; }
        /// <summary>
        /// Declared as int? while KREGRP.GruppeNr is a short; a short widens to int implicitly, so
        /// comparing the two compiles, but a null Gruppe never equals any group number.
        /// </summary>
        public Nullable<int> Gruppe { get; set; }
        public Nullable<int> Momskode { get; set; }
        /// <summary>
        /// Three-state flag where null is distinct from false, so it must be tested with == true,
        /// GetValueOrDefault() or HasValue rather than used directly as a condition.
        /// </summary>
        public Nullable<bool> InclMoms { get; set; }
        public string EANNr { get; set; }
        public string EANKontakt { get; set; }
        public Nullable<int> Betalingskode { get; set; }
        public Nullable<decimal> Rentesats { get; set; }
        public Nullable<bool> UdskrivKontoudtog { get; set; }
        public string Dim { get; set; }
        public string VortNr { get; set; }
        /// <summary>
        /// Tekst0 to Tekst9 are ten independent text slots; Tekst4 is declared before Tekst3, which
        /// does not affect access, since properties are reached by name.
        /// </summary>
        public string Tekst0 { get; set; }
        public string Tekst1 { get; set; }
        public string Tekst2 { get; set; }
        public string Tekst4 { get; set; }
        public string Tekst3 { get; set; }
        public string Tekst5 { get; set; }
        public string Tekst6 { get; set; }
        public string Tekst7 { get; set; }
        public string Tekst8 { get; set; }
        public string Tekst9 { get; set; }
        /// <summary>
        /// Num0 to Num9 and Date0 to Date9 repeat the same ten-slot pattern for decimal and
        /// DateTime values, each nullable on its own.
        /// </summary>
        public Nullable<decimal> Num0 { get; set; }
        public Nullable<decimal> Num1 { get; set; }
        public Nullable<decimal> Num2 { get; set; }
        public Nullable<decimal> Num3 { get; set; }
        public Nullable<decimal> Num4 { get; set; }
        public Nullable<decimal> Num5 { get; set; }
        public Nullable<decimal> Num6 { get; set; }
        public Nullable<decimal> Num7 { get; set; }
        public Nullable<decimal> Num8 { get; set; }
        public Nullable<decimal> Num9 { get; set; }
        public Nullable<System.DateTime> Date0 { get; set; }
        public Nullable<System.DateTime> Date1 { get; set; }
        public Nullable<System.DateTime> Date2 { get; set; }
        public Nullable<System.DateTime> Date3 { get; set; }
        public Nullable<System.DateTime> Date4 { get; set; }
        public Nullable<System.DateTime> Date5 { get; set; }
        public Nullable<System.DateTime> Date6 { get; set; }
        public Nullable<System.DateTime> Date7 { get; set; }
        public Nullable<System.DateTime> Date8 { get; set; }
        public Nullable<System.DateTime> Date9 { get; set; }
        public Nullable<int> addresse_id { get; set; }
        public string Land { get; set; }
        public string PopupNotat { get; set; }
        public Nullable<bool> BankOcrLinje { get; set; }
        public Nullable<int> BankOcrArtId { get; set; }
        public string BankCreditorNoOCR { get; set; }
        public string BankRegNr { get; set; }
        public string BankKontoNr { get; set; }
        public string BankNavn { get; set; }
        public string BankAdr1 { get; set; }
        public string BankAdr2 { get; set; }
        public string BankLand { get; set; }
        public string BankIBAN { get; set; }
        public string BankSWITFT { get; set; }
        public Nullable<bool> BankPopupFinKladde { get; set; }
        public string LineText { get; set; }
        public Nullable<int> BankForslag { get; set; }
        public Nullable<int> order_processing { get; set; }
        public Nullable<int> BankPaymentProposals { get; set; }
        /// <summary>
        /// An int? here, unlike MedarbKladde.is_active and Medarbejder.IsActive, which are bool?,
        /// so code checking activity on this class must compare against an integer value.
        /// </summary>
        public Nullable<int> is_active { get; set; }
        /// <summary>
        /// Kept separately from Momskode; the class does not keep the two in step, so setting one
        /// leaves the other unchanged.
        /// </summary>
        public Nullable<int> vat_code { get; set; }
        public string email_p_default { get; set; }
        public string email_p_request { get; set; }
        public string email_p_requisition { get; set; }
        public string email_p_delivery_note { get; set; }
        public Nullable<int> invoice_line_type { get; set; }
        public string invoice_line_number { get; set; }
        public Nullable<int> invoice_line_action { get; set; }
        public Nullable<int> use_for_template { get; set; }
        public string PoDescriptionTags { get; set; }
        public string tags { get; set; }
    }
    /// <summary>
    /// GruppeNr is an Int16, so assigning an int needs an explicit cast and values outside -32768
    /// to 32767 do not fit; for example (short)40000 wraps to -25536 in an unchecked context.
    /// </summary>
    public class KREGRP
    {
        public int Company { get; set; }
        public System.Int16 GruppeNr { get; set; }
        public string Navn { get; set; }
        /// <summary>
        /// The identifier contains a non-ASCII letter, which C# accepts; every reference must spell
        /// it exactly, including that character.
        /// </summary>
        public string Bemærkning { get; set; }
        public string SamleFinansNr { get; set; }
        public int Id { get; set; }
    }
    /// <summary>
    /// Carries every Medpost property with the same name and type, plus further fields such as
    /// Forfaldsdato, KreBilagsNr, TransAkt and the pay_date_changed group, so a Medpost's values
    /// can be assigned into a Krepost property by property without conversion.
    /// </summary>
    public class Krepost
    {
        public int id { get; set; }
        public int Company { get; set; }
        public Nullable<System.DateTime> Dato { get; set; }
        public Nullable<System.DateTime> Forfaldsdato { get; set; }
        public Nullable<int> BilagsNr { get; set; }
        public string Tekst { get; set; }
        public string KontoNr { get; set; }
        /// <summary>
        /// The RV and VAL amounts are independent properties and nothing here derives one from the
        /// other using Kurs, so code that changes Kurs or one amount must update the matching
        /// amount itself.
        /// </summary>
        public Nullable<decimal> BelobRV { get; set; }
        public Nullable<decimal> MomsbelobRV { get; set; }
        public string Valuta { get; set; }
        public Nullable<decimal> BelobVAL { get; set; }
        public Nullable<decimal> MomsbelobVAL { get; set; }
        public Nullable<decimal> Kurs { get; set; }
        public string Dim { get; set; }
        public string BilagsType { get; set; }
        public Nullable<int> UdligningsID { get; set; }
        public string KreBilagsNr { get; set; }
        public Nullable<bool> Closed { get; set; }
        /// <summary>
        /// A long?, the same type as trans_akt on the mps classes, so values pass between them
        /// without narrowing.
        /// </summary>
        public Nullable<long> TransAkt { get; set; }
        public Nullable<int> doc_type { get; set; }
        public Nullable<System.DateTime> cdate { get; set; }
        public Nullable<int> MomsKode { get; set; }
        public Nullable<decimal> MomsPct { get; set; }
        public Nullable<int> AppUsers_id { get; set; }
        /// <summary>
        /// Held as a string rather than System.Guid, so no format is enforced and == compares the
        /// text ordinally and case-sensitively, meaning two spellings of the same GUID in different
        /// letter case are unequal.
        /// </summary>
        public string unique_guid { get; set; }
        public Nullable<decimal> UdlignetBelobRV { get; set; }
        public Nullable<int> proj_hvd_id { get; set; }
        public Nullable<int> art_id { get; set; }
        public Nullable<int> employee_id { get; set; }
        /// <summary>
        /// pay_date_changed, its date, its user and its note are four separate properties; none is
        /// set automatically when another changes.
        /// </summary>
        public Nullable<bool> pay_date_changed { get; set; }
        public Nullable<System.DateTime> pay_date_changed_date { get; set; }
        public Nullable<int> pay_date_changed_by { get; set; }
        public string pay_date_changed_note { get; set; }
        public Nullable<int> tax_code { get; set; }
        public string unique_guid_line { get; set; }
        public string note { get; set; }
        /// <summary>
        /// Independent of Closed: the class neither requires ClosedDate when Closed is true nor
        /// clears it when Closed becomes false.
        /// </summary>
        public Nullable<System.DateTime> ClosedDate { get; set; }
    }
    /// <summary>
    /// Queue entry whose Company is int?, unlike Kreditor and Krepost, where Company is a
    /// non-nullable int; status is a bare int? with no enumeration attached.
    /// </summary>
    public class MailService_queue
    {
        public int id { get; set; }
        public Nullable<int> Company { get; set; }
        public Nullable<int> status { get; set; }
        public Nullable<int> mailform_id { get; set; }
        public string came_from { get; set; }
        /// <summary>
        /// The auto-property stores the array reference it is given, so later writes to that same
        /// array through another reference show through this property.
        /// </summary>
        public byte[] mail_file { get; set; }
        public string note { get; set; }
        /// <summary>
        /// The c_by/c_date and m_by/m_date pairs here and in the other classes are ordinary
        /// settable values; the class itself never fills them on creation or change.
        /// </summary>
        public Nullable<int> c_by { get; set; }
        public Nullable<System.DateTime> c_date { get; set; }
        public Nullable<int> m_by { get; set; }
        public Nullable<System.DateTime> m_date { get; set; }
    }
    /// <summary>
    /// Employee-style record whose Company is int? and whose only non-nullable member is Id, so an
    /// unset instance has Id 0 and everything else null.
    /// </summary>
    public class Medarbejder
    {
        public int Id { get; set; }
        public Nullable<int> Company { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// Name, first_name and last_name are separate strings; the class never builds Name from
        /// the other two or splits it into them.
        /// </summary>
        public string Name { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<System.DateTime> LastLogin { get; set; }
        public string Product_no { get; set; }
        public Nullable<decimal> Sales_Price { get; set; }
        public Nullable<decimal> Cost_Price { get; set; }
        /// <summary>
        /// Each weekday has its own Start and End pair of DateTime?; nothing checks that End
        /// follows Start, and either one may be null while the other is set.
        /// </summary>
        public Nullable<System.DateTime> Mon_Start { get; set; }
        public Nullable<System.DateTime> Mon_End { get; set; }
        public Nullable<System.DateTime> Tue_Start { get; set; }
        public Nullable<System.DateTime> Tue_End { get; set; }
        public Nullable<System.DateTime> Wed_Start { get; set; }
        public Nullable<System.DateTime> Wed_End { get; set; }
        public Nullable<System.DateTime> Thu_Start { get; set; }
        public Nullable<System.DateTime> Thu_End { get; set; }
        public Nullable<System.DateTime> Fri_Start { get; set; }
        public Nullable<System.DateTime> Fri_End { get; set; }
        public Nullable<System.DateTime> Sat_Start { get; set; }
        public Nullable<System.DateTime> Sat_End { get; set; }
        public Nullable<System.DateTime> Sun_Start { get; set; }
        public Nullable<System.DateTime> Sun_End { get; set; }
        public Nullable<bool> IsPosUser { get; set; }
        public Nullable<int> PosUserId { get; set; }
        public string PosUserName { get; set; }
        public Nullable<int> user_id { get; set; }
        public string Initials { get; set; }
        public string mobil_id { get; set; }
        public string email { get; set; }
        public string mobile { get; set; }
        public Nullable<int> show_on_mobilapp { get; set; }
        public string last_name { get; set; }
        public Nullable<int> color { get; set; }
        public string Product_no_appendix { get; set; }
        public string settings { get; set; }
        public Nullable<int> department { get; set; }
        public string Lokation { get; set; }
        public string Dim { get; set; }
        public string Type { get; set; }
        public Nullable<bool> ShowOnWorkorder { get; set; }
        public Nullable<bool> ShowOnCalendar { get; set; }
        public string first_name { get; set; }
        public string clocking_id { get; set; }
        public Nullable<int> group_id { get; set; }
        /// <summary>
        /// Same reference behaviour as MailService_queue.mail_file: the auto-property hands back
        /// the same array it was given rather than a copy.
        /// </summary>
        public byte[] employee_photo { get; set; }
        public Nullable<bool> wo_responsible_notify { get; set; }
    }
    /// <summary>
    /// IsActiv is spelled as it stands and is bool?, so references must use that exact name, which
    /// differs from IsActive on Medarbejder.
    /// </summary>
    public class MedarbInternType
    {
        public int Id { get; set; }
        public Nullable<int> Company { get; set; }
        public string TypeText { get; set; }
        public Nullable<bool> IsActiv { get; set; }
        public Nullable<int> color { get; set; }
    }
    /// <summary>
    /// InUse and is_active are both three-state bool? values with no link between them here;
    /// MedarbejderId is int?, so an instance may carry no employee value at all.
    /// </summary>
    public class MedarbKladde
    {
        public int Id { get; set; }
        public Nullable<int> Company { get; set; }
        public string KladdeNavn { get; set; }
        public string UserName { get; set; }
        public Nullable<bool> InUse { get; set; }
        public Nullable<int> MedarbejderId { get; set; }
        public Nullable<System.DateTime> LastBookedDate { get; set; }
        public Nullable<System.DateTime> c_date { get; set; }
        public Nullable<int> c_by { get; set; }
        public Nullable<System.DateTime> m_date { get; set; }
        public Nullable<int> m_by { get; set; }
        public Nullable<bool> ShowBooked { get; set; }
        public Nullable<bool> is_active { get; set; }
        public Nullable<bool> separate_textline { get; set; }
    }
    /// <summary>
    /// company, employee_id and time_entry_types_id are non-nullable ints and default to 0; company
    /// is lower-case, unlike Company elsewhere, so code written against another class's Company
    /// property does not compile against this one.
    /// </summary>
    public class MedarbTimeEntryTypes
    {
        public int id { get; set; }
        public int company { get; set; }
        public int employee_id { get; set; }
        public int time_entry_types_id { get; set; }
        public string product_no { get; set; }
        public string line_text { get; set; }
        public Nullable<decimal> list_price { get; set; }
        public Nullable<decimal> cost_price { get; set; }
        public Nullable<decimal> sale_price { get; set; }
        /// <summary>
        /// Nothing here stops several instances with the same employee_id from all having
        /// is_default set to true.
        /// </summary>
        public Nullable<bool> is_default { get; set; }
    }
    /// <summary>
    /// Lacks Forfaldsdato, KreBilagsNr and the other extra Krepost fields, so copying a Krepost
    /// into a Medpost drops those values.
    /// </summary>
    public class Medpost
    {
        public int id { get; set; }
        public int Company { get; set; }
        public Nullable<System.DateTime> Dato { get; set; }
        public Nullable<int> BilagsNr { get; set; }
        public string Tekst { get; set; }
        public string KontoNr { get; set; }
        public Nullable<decimal> BelobRV { get; set; }
        public Nullable<decimal> MomsbelobRV { get; set; }
        public string Valuta { get; set; }
        public Nullable<decimal> BelobVAL { get; set; }
        public Nullable<decimal> MomsbelobVAL { get; set; }
        public Nullable<decimal> Kurs { get; set; }
        public string Dim { get; set; }
        public string BilagsType { get; set; }
        public Nullable<int> UdligningsID { get; set; }
        public Nullable<bool> Closed { get; set; }
    }
    /// <summary>
    /// Module_Visible and Module_expanded are plain bools, so both read false on a new instance
    /// until set.
    /// </summary>
    public class Modules
    {
        public int Module_Id { get; set; }
        public string Module_Caption { get; set; }
        public string Module_Key { get; set; }
        public string Module_ToolTip { get; set; }
        public bool Module_Visible { get; set; }
        public bool Module_expanded { get; set; }
        public string Module_License { get; set; }
        /// <summary>
        /// Lkey here and LKey on Module_Items differ in letter case, and C# names are
        /// case-sensitive, so shared code must use each class's own spelling.
        /// </summary>
        public string Lkey { get; set; }
    }
    public class Module_Groups
    {
        public int Module_id { get; set; }
        public int Module_Grp_id { get; set; }
        public string Modulegroup { get; set; }
        public int ImageIndex { get; set; }
        public int SelectedImageIndex { get; set; }
        public int Mainmodule { get; set; }
        /// <summary>
        /// Inside this class the simple name System binds to this property before the namespace, so
        /// a type written as System.X in the class body would be looked up on the property; the
        /// other classes can write System.DateTime only because they declare no such member.
        /// </summary>
        public Nullable<bool> System { get; set; }
    }
    public class Module_Items
    {
        public int Module_Id { get; set; }
        public int ModuleGroup_Id { get; set; }
        public int ModuleItem_Id { get; set; }
        public string ItemName { get; set; }
        public string ItemNameInCode { get; set; }
        public int ImageIndex { get; set; }
        public int SelectedImageIndex { get; set; }
        public int MainModule { get; set; }
        public int ModulePosition { get; set; }
        /// <summary>
        /// A non-nullable bool, unlike Module_Groups.System, so moving a Module_Groups value here
        /// needs GetValueOrDefault() or an explicit cast, which throws InvalidOperationException
        /// when the source is null.
        /// </summary>
        public bool System { get; set; }
        public string RunActionName { get; set; }
        public bool RunAction { get; set; }
        public string LKey { get; set; }
        /// <summary>
        /// Computed on each read from Module_Id, so when Module_Id is 7 it returns 7; with no
        /// setter it cannot be assigned and always follows the current Module_Id.
        /// </summary>
        public int Menu_Id { get { return Module_Id; } }
    }
    /// <summary>
    /// Has exactly the same property names and types as mps_line_tmp, so an instance of either can
    /// be copied to the other field by field with no conversion or loss.
    /// </summary>
    public class mps_line
    {
        public int id { get; set; }
        public int Company { get; set; }
        public Nullable<int> hvd_id { get; set; }
        public Nullable<int> line_no { get; set; }
        public Nullable<int> line_type { get; set; }
        public string item_number { get; set; }
        public string item_name { get; set; }
        public Nullable<int> item_type { get; set; }
        public Nullable<int> item_group { get; set; }
        public Nullable<int> location_id { get; set; }
        /// <summary>
        /// quantity, quantity_one, quantity_used, quantity_finish and quantity_done are independent
        /// decimal? values; none is derived from another here, so code that updates one must keep
        /// the others consistent itself.
        /// </summary>
        public Nullable<decimal> quantity { get; set; }
        public Nullable<decimal> quantity_one { get; set; }
        public Nullable<decimal> quantity_used { get; set; }
        public Nullable<decimal> quantity_finish { get; set; }
        public Nullable<decimal> quantity_done { get; set; }
        public Nullable<decimal> cost_price { get; set; }
        public string Dim { get; set; }
        public string serial_number { get; set; }
        public string batch_number { get; set; }
        public Nullable<long> identification_id { get; set; }
        public Nullable<long> trans_akt { get; set; }
        public Nullable<System.DateTime> c_date { get; set; }
        public Nullable<int> c_by { get; set; }
        public Nullable<System.DateTime> m_date { get; set; }
        public Nullable<int> m_by { get; set; }
        public Nullable<int> annex_no { get; set; }
    }
    /// <summary>
    /// The field-by-field match with mps_line holds only while both classes keep identical property
    /// names and types.
    /// </summary>
    public class mps_line_tmp
    {
        public int id { get; set; }
        public int Company { get; set; }
        public Nullable<int> hvd_id { get; set; }
        public Nullable<int> line_no { get; set; }
        public Nullable<int> line_type { get; set; }
        public string item_number { get; set; }
        public string item_name { get; set; }
        public Nullable<int> item_type { get; set; }
        public Nullable<int> item_group { get; set; }
        public Nullable<int> location_id { get; set; }
        public Nullable<decimal> quantity { get; set; }
        public Nullable<decimal> quantity_one { get; set; }
        public Nullable<decimal> quantity_used { get; set; }
        public Nullable<decimal> quantity_finish { get; set; }
        public Nullable<decimal> quantity_done { get; set; }
        public Nullable<decimal> cost_price { get; set; }
        public string Dim { get; set; }
        public string serial_number { get; set; }
        public string batch_number { get; set; }
        public Nullable<long> identification_id { get; set; }
        public Nullable<long> trans_akt { get; set; }
        public Nullable<System.DateTime> c_date { get; set; }
        public Nullable<int> c_by { get; set; }
        public Nullable<System.DateTime> m_date { get; set; }
        public Nullable<int> m_by { get; set; }
        public Nullable<int> annex_no { get; set; }
    }
    public class mps_sales_pick_list
    {
        public int id { get; set; }
        public int Company { get; set; }
        public string SamleVareNr { get; set; }
        public string VareNr { get; set; }
        public string Navn { get; set; }
        public Nullable<decimal> Antal { get; set; }
        public Nullable<decimal> StdKost { get; set; }
        public string Enhed { get; set; }
        /// <summary>
        /// LinieNr is a short?, narrower than the int? line_no of mps_line, so moving a line number
        /// into it needs an explicit cast, and values above 32767 do not fit.
        /// </summary>
        public Nullable<short> LinieNr { get; set; }
        public Nullable<decimal> StdSalg { get; set; }
        public string VareNr_org { get; set; }
        public Nullable<int> hvd_id { get; set; }
        public Nullable<int> line_id { get; set; }
        public string settings { get; set; }
    }
    /// <summary>
    /// annex_no and mps_date are non-nullable, so an unset instance carries 0 and DateTime.MinValue
    /// rather than null; mps_line.annex_no is int?, so copying from a line needs a null check or a
    /// default.
    /// </summary>
    public class mps_table
    {
        public int id { get; set; }
        public int Company { get; set; }
        public int annex_no { get; set; }
        /// <summary>
        /// locked and locked_by are separate values; the class does not clear locked_by when locked
        /// is set to false.
        /// </summary>
        public Nullable<bool> locked { get; set; }
        public string locked_by { get; set; }
        public System.DateTime mps_date { get; set; }
        public Nullable<int> mps_status { get; set; }
        public Nullable<System.DateTime> mps_plan_start_data { get; set; }
        public string mps_desc { get; set; }
        public string item_number { get; set; }
        public string item_name { get; set; }
        public Nullable<decimal> quantity { get; set; }
        public Nullable<decimal> quantity_finish { get; set; }
        public Nullable<decimal> quantity_done { get; set; }
        public Nullable<decimal> cost_price { get; set; }
        public Nullable<int> location_id { get; set; }
        public string Dim { get; set; }
        public Nullable<int> department { get; set; }
        public Nullable<int> hvd_id { get; set; }
        public Nullable<int> hvd_id_tmp { get; set; }
        public Nullable<int> created_from { get; set; }
        public Nullable<int> ordre_nr { get; set; }
        public string batch_number { get; set; }
        public Nullable<long> identification_id { get; set; }
        public Nullable<long> trans_akt { get; set; }
        public Nullable<System.DateTime> c_date { get; set; }
        public Nullable<int> c_by { get; set; }
        public Nullable<System.DateTime> m_date { get; set; }
        public Nullable<int> m_by { get; set; }
        public string serial_number { get; set; }
    }
    /// <summary>
    /// Same property names and types as mps_table, with batch_number and ordre_nr declared in the
    /// opposite order; access by name is unaffected, but anything relying on declaration order sees
    /// those two swapped.
    /// </summary>
    public class mps_table_tmp
    {
        public int id { get; set; }
        public int Company { get; set; }
        public int annex_no { get; set; }
        public Nullable<bool> locked { get; set; }
        public string locked_by { get; set; }
        public System.DateTime mps_date { get; set; }
        public Nullable<int> mps_status { get; set; }
        public Nullable<System.DateTime> mps_plan_start_data { get; set; }
        public string mps_desc { get; set; }
        public string item_number { get; set; }
        public string item_name { get; set; }
        public Nullable<decimal> quantity { get; set; }
        public Nullable<decimal> quantity_finish { get; set; }
        public Nullable<decimal> quantity_done { get; set; }
        public Nullable<decimal> cost_price { get; set; }
        public Nullable<int> location_id { get; set; }
        public string Dim { get; set; }
        public Nullable<int> department { get; set; }
        public Nullable<int> hvd_id { get; set; }
        public Nullable<int> hvd_id_tmp { get; set; }
        public Nullable<int> created_from { get; set; }
        public string batch_number { get; set; }
        public Nullable<int> ordre_nr { get; set; }
        public Nullable<long> identification_id { get; set; }
        public Nullable<long> trans_akt { get; set; }
        public Nullable<System.DateTime> c_date { get; set; }
        public Nullable<int> c_by { get; set; }
        public Nullable<System.DateTime> m_date { get; set; }
        public Nullable<int> m_by { get; set; }
        public string serial_number { get; set; }
    }

    /// <summary>
    /// Bilag is int? and starts as null; the class has no method that advances it, so each new
    /// number is a plain assignment to this property.
    /// </summary>
    public class NummerSerie
    {
        public int Id { get; set; }
        public int Company { get; set; }
        public string SerieNavn { get; set; }
        public Nullable<int> Bilag { get; set; }
        public string Type { get; set; }
        public string Modul { get; set; }
    }
}
