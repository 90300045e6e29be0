/*
 * Defines plain data classes for work orders, calendar appointments, employees, departments,
 * companies, time and product registrations, product rows, breaks and question-form answers. None
 * of them has logic beyond property initializers. The classes link to each other by nested object
 * and by string id, often both at once, and nothing here keeps such pairs in step. Department and
 * Company, and Department and Employee, can reference each other in both directions, so a filled
 * object graph can contain cycles. Several pairs, such as WorkOrder and WorkOrderSimple or
 * ProductRegistration and ProductRegistrationSimple, describe the same kind of record with
 * different members or numeric types, so copying between them must map fields one by one.
 */
using System;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Functions;
using System.Collections.Generic;

namespace Landaro.ThirdParty.LandaroMobile
{
    /// <summary>
    /// Has no members and no access modifier, so it is internal to its assembly.
    /// </summary>
    class LandaroMobileEntities
    {
    }

    /// <summary>
    /// All dates here are DateTime?, so an unset date is null, unlike most classes below, where a
    /// non-nullable DateTime left unset reads as DateTime.MinValue. None of the lists has an
    /// initializer, so each is null until assigned.
    /// </summary>
    public class WorkOrder
    {
        public string Id { get; set; }
        public string VoucherNumber { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }

        public string InternalDescription { get; set; }
        public List<InternalRemark> InternalRemarks { get; set; }
        /// <summary>
        /// An unset Status reads as 0, and no value is given a meaning in this code.
        /// </summary>
        public int Status { get; set; }
        public string AlternateAddress { get; set; }
        public string DepartmentId { get; set; }
        public string CompanyId { get; set; }
        public Customer Customer { get; set; }
        public List<Employee> AssignedEmployees { get; set; }
        public string ResponsibleId { get; set; }
        public bool EmployeeCanAssignSelf { get; set; }
        public List<string> QuestionFormsPdfUrl { get; set; }
        public bool IsGlobal { get; set; }
        public DateTime? EstimatedStart { get; set; }
        public DateTime? EstimatedEnd { get; set; }
        public DateTime? CreatedDate { get; set; }
        public string CreatedById { get; set; }
        public DateTime? LastModifiedDate { get; set; }
        public string LastModifiedById { get; set; }
        public DateTime? SeenDate { get; set; }
        public DateTime? DeletedDate { get; set; }
        public string DeletedById { get; set; }
        /// <summary>
        /// Each TimeRegistration also carries its own WorkOrderId, and nothing checks that it
        /// matches this work order's Id.
        /// </summary>
        public List<TimeRegistration> TimeRegistrations { get; set; }
    }

    /// <summary>
    /// This is a lighter shape of WorkOrder. It lacks InternalRemarks and TimeRegistrations, and it
    /// adds answer-form ids and PDF URLs, IsCritical, and assigned employees given as ids.
    /// </summary>
    public class WorkOrderSimple
    {
        public string Id { get; set; }
        public string VoucherNumber { get; set; }
        /// <summary>
        /// As an int it reads as 0 when unset.
        /// </summary>
        public int RaldaNiaNumber { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }

        public string InternalDescription { get; set; }
        public int Status { get; set; }
        public string DepartmentId { get; set; }
        public string CompanyId { get; set; }
        public string AlternateAddress { get; set; }
        public Customer Customer { get; set; }
        /// <summary>
        /// This is held apart from the Customer object, and nothing fills one from the other.
        /// </summary>
        public string customerReference { get; set; }
        public string ResponsibleId { get; set; }
        /// <summary>
        /// AssignedEmployeeIds and AssignedEmployees are independent lists. Nothing keeps their
        /// counts or order matched.
        /// </summary>
        public List<string> AssignedEmployeeIds { get; set; }
        public List<Employee> AssignedEmployees { get; set; }
        public bool EmployeeCanAssignSelf { get; set; }
        public bool IsCritical { get; set; }
        public DateTime? EstimatedStart { get; set; }
        public DateTime? EstimatedEnd { get; set; }
        public List<string> AnswerFormIds { get; set; }
        public List<string> AnswerFormPdfUrls { get; set; }
        public DateTime? CreatedDate { get; set; }
        public string CreatedById { get; set; }
        public DateTime? LastModifiedDate { get; set; }
        public string LastModifiedById { get; set; }
        public DateTime? SeenDate { get; set; }
        public DateTime? DeletedDate { get; set; }
        public string DeletedById { get; set; }
    }

    /// <summary>
    /// The image content travels as Base64 text in base64Image, which takes four characters for
    /// every three bytes, so a 300-byte image becomes 400 characters. The link to its work order is
    /// the workOrderId string only.
    /// </summary>
    public class WorkOrderImages
    {
        public string Id { get; set; }
        public string mimeType { get; set; }
        public string originalFileName { get; set; }
        public string base64Image { get; set; }
        public string workOrderId { get; set; }
    }

    /// <summary>
    /// StartDate and EndDate are non-nullable and unchecked, so nothing stops EndDate from being
    /// earlier than StartDate. AllDay is a separate flag that does not change the stored times.
    /// </summary>
    public class CalendarAppointment
    {
        public string Id { get; set; }
        public Department Department { get; set; }
        public string DepartmentId { get; set; }
        public string CompanyId { get; set; }
        public Employee Employee { get; set; }
        /// <summary>
        /// Typed as WorkOrderSimple rather than WorkOrder, so the appointment's work order carries
        /// only that lighter set of fields.
        /// </summary>
        public WorkOrderSimple WorkOrder { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        /// <summary>
        /// The time registration is linked by id only; no object is nested here.
        /// </summary>
        public string TimeRegistrationId { get; set; }
        public DateTime CreatedDate { get; set; }
        public string CreatedById { get; set; }
        /// <summary>
        /// createdBy and lastModifiedBy sit next to the matching id strings and are filled
        /// independently of them.
        /// </summary>
        public Employee createdBy { get; set; }
        public DateTime LastModifiedDate { get; set; }
        public string LastModifiedById { get; set; }
        public Employee lastModifiedBy { get; set; }
        public HourType hourType { get; set; }
        public bool AllDay { get; set; }
    }

    /// <summary>
    /// Employee and ReplyTo are plain strings rather than Employee or InternalRemark objects. A
    /// reply points at its parent through ReplyToId.
    /// </summary>
    public class InternalRemark
    {
        public string Id { get; set; }
        public string Message { get; set; }
        public string Employee { get; set; }
        public string ReplyTo { get; set; }
        public string ReplyToId { get; set; }
        public DateTime CreatedDate { get; set; }
        public string CreatedById { get; set; }
        public DateTime LastModifiedDate { get; set; }
        public string LastModifiedById { get; set; }
    }

    /// <summary>
    /// DeletedDate is non-nullable, so an employee never deleted reads DateTime.MinValue rather
    /// than null. EmployeeRoles and Roles are two separate lists.
    /// </summary>
    public class Employee
    {
        public string Id { get; set; }
        public string Email { get; set; }
        public string UserName { get; set; }
        public string PhoneCountryCode { get; set; }
        public string PhoneNumber { get; set; }
        public string Name { get; set; }
        public ProfileImage ProfileImage { get; set; }
        public EmployeeType EmployeeType { get; set; }
        public List<EmployeeRole> EmployeeRoles { get; set; }
        public List<Role> Roles { get; set; }
        /// <summary>
        /// Department.Employees can point back at this employee, which closes a cycle when both
        /// sides are set.
        /// </summary>
        public Department Department { get; set; }
        public DateTime DeletedDate { get; set; }
        public string DeletedById { get; set; }
    }

    /// <summary>
    /// Holds only metadata and a VirtualPath string; no image bytes live in this class.
    /// </summary>
    public class ProfileImage
    {
        public string Id { get; set; }
        public string MimeType { get; set; }
        public string OriginalFileName { get; set; }
        public DateTime DeletedDate { get; set; }
        public string DeletedById { get; set; }
        public string VirtualPath { get; set; }
    }

    /// <summary>
    /// NormalizedName is stored on its own, and nothing here derives it from Name.
    /// </summary>
    public class EmployeeType
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string NormalizedName { get; set; }
    }

    public class Role
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Company here and Company.Departments can reference each other, forming a cycle like the one
    /// with Employee.
    /// </summary>
    public class Department
    {
        public string Id { get; set; }
        public Company Company { get; set; }
        public string Name { get; set; }
        public List<Employee> Employees { get; set; }
        public Address Address { get; set; }
        public List<WorkOrder> WorkOrders { get; set; }
        public List<Customer> Customers { get; set; }
        public DateTime DeletedDate { get; set; }
        public string DeletedById { get; set; }
    }

    /// <summary>
    /// Both limits are ints that read as 0 when unset, and nothing here enforces them.
    /// </summary>
    public class Company
    {
        public string Id { get; set; }
        public int HourTypeLimit { get; set; }
        public int ActiveControlSchemeLimit { get; set; }
        public string Name { get; set; }
        public List<Department> Departments { get; set; }
        public DateTime DeletedDate { get; set; }
        public string DeletedById { get; set; }        
    }

    /// <summary>
    /// WorkOrder here is a string, not a WorkOrder object. TimeSpent and BreakTime are also
    /// strings, and nothing here parses them.
    /// </summary>
    public class TimeRegistration
    {
        public List<Activity> Activities { get; set; }
        public List<LocationLog> LocationLogs { get; set; }
        public string TimeSpent { get; set; }
        public string BreakTime { get; set; }
        public Employee Employee { get; set; }
        public AnswerOption AnswerOption { get; set; }
        public string Id { get; set; }
        public string WorkOrder { get; set; }
        public string WorkOrderId { get; set; }
        public DateTime SeenDate { get; set; }
        public DateTime DeletedDate { get; set; }
        public string DeletedById { get; set; }
        public DateTime CreatedDate { get; set; }
        public string CreatedById { get; set; }
        public DateTime LastModifiedDate { get; set; }
        public string LastModifiedById { get; set; }
    }
    /// <summary>
    /// Unlike TimeRegistration, the answer form and answer option are referenced by id strings
    /// instead of a nested AnswerOption.
    /// </summary>
    public class TimeRegistrationSimple
    {
        public string Id { get; set; }
        public List<Activity> Activities { get; set; }
        public List<LocationLog> LocationLogs { get; set; }
        public string TimeSpent { get; set; }
        public string BreakTime { get; set; }
        public Employee Employee { get; set; }
        public string AnswerFormId { get; set; }
        public string AnswerOptionId { get; set; }        
        public string WorkOrderId { get; set; }
        public DateTime CreatedDate { get; set; }
        public string CreatedById { get; set; }
        public DateTime LastModifiedDate { get; set; }
        public string LastModifiedById { get; set; }
        public DateTime SeenDate { get; set; }
        public DateTime DeletedDate { get; set; }
        public string DeletedById { get; set; }
    }
    /// <summary>
    /// The initializers make a new instance start with empty Activities, LocationLogs and Breaks
    /// lists and with non-null Employee, CurrentBreak and WorkOrder, so callers can add to them
    /// without null checks. The nested WorkOrder's own lists are still null.
    /// </summary>
    public class TimeRegistrationClocking
    {

        public string Id { get; set; }
        public List<Activity> Activities { get; set; } = new List<Activity>();
        public List<LocationLog> LocationLogs { get; set; } = new List<LocationLog>();
        public string TimeSpent { get; set; }
        public string BreakTime { get; set; }
        public Employee Employee { get; set; } = new Employee();
        public string AnswerOption { get; set; }
        /// <summary>
        /// CurrentBreak always starts as a new Breaks, so a null check cannot tell whether a break
        /// is running. OnBreak, and the break's MaxValue defaults, carry that.
        /// </summary>
        public bool OnBreak { get; set; }
        public List<Breaks> Breaks { get; set; } = new List<Breaks>();
        public Breaks CurrentBreak { get; set; } = new Breaks();
        public string WorkOrderId { get; set; }
        public WorkOrder WorkOrder { get; set; } = new WorkOrder();
        public DateTime SeenDate { get; set; }
        public bool Seen { get; set; }
        public DateTime DeletedDate { get; set; }
        public string DeletedById { get; set; }
        public DateTime CreatedDate { get; set; }
        public string CreatedById { get; set; }
        public DateTime LastModifiedDate { get; set; }
        public string LastModifiedById { get; set; }

        /// <summary>
        /// AnswerOptionId sits beside the AnswerOption string, and nothing ties the two together.
        /// </summary>
        public string AnswerOptionId { get; set; }
    }

    /// <summary>
    /// SalesPrice and Amount are ints here but decimals in ProductRegistrationSimple. Moving a
    /// decimal in needs an explicit cast, which truncates toward zero, so (int)12.75m gives 12.
    /// </summary>
    public class ProductRegistration
    {
        public Product Product { get; set; }
        public int SalesPrice { get; set; }
        public int Amount { get; set; }
        public string Id { get; set; }
        public WorkOrder WorkOrder { get; set; }
        public string WorkOrderId { get; set; }
        public DateTime SeenDate { get; set; }
        public bool Seen { get; set; }
        public DateTime DeletedDate { get; set; }
        public string DeletedById { get; set; }
        public DateTime CreatedDate { get; set; }
        public string CreatedById { get; set; }
        public DateTime LastModifiedDate { get; set; }
        public string LastModifiedById { get; set; }
    }
    /// <summary>
    /// These decimals keep fractions that the int fields of ProductRegistration cannot hold.
    /// </summary>
    public class ProductRegistrationSimple
    {
        public string Id { get; set; }
        public Product Product { get; set; }
        public decimal SalesPrice { get; set; }
        public decimal Amount { get; set; }
        public string WorkOrderId { get; set; }
        public DateTime CreatedDate { get; set; }
        public string CreatedById { get; set; }
        public DateTime LastModifiedDate { get; set; }
        public string LastModifiedById { get; set; }
        public DateTime SeenDate { get; set; }
        public DateTime DeletedDate { get; set; }
        public string DeletedById { get; set; }
    }

    /// <summary>
    /// Property names are lower camel case, unlike most classes here. stock is a decimal, so it can
    /// hold fractional quantities.
    /// </summary>
    public class Product
    {
        public string id { get; set; }
        public string name { get; set; }
        public decimal stock { get; set; }
        public string erpNumber { get; set; }
        public string productNumber { get; set; }
        public string quickNumber { get; set; }
        public string barCode { get; set; }
        public string description { get; set; }
        public decimal costPrice { get; set; }
        public decimal listPrice { get; set; }
        public decimal salesPrice { get; set; }
        public string unit { get; set; }
        public Department department { get; set; }
        public string departmentId { get; set; }
        public string companyId { get; set; }
        public DateTime deletedDate { get; set; }
        public string deletedById { get; set; }
        public DateTime createdDate { get; set; }
        public string createdById { get; set; }
        public DateTime lastModifiedDate { get; set; }
        public string lastModifiedById { get; set; }
    }

    /// <summary>
    /// Here stock is an int while Product.stock is a decimal, so copying across needs a cast:
    /// (int)3.5m gives 3. isActive and custom have no counterpart on Product.
    /// </summary>
    public class ProductDto
    {
        public string id { get; set; }
        public string name { get; set; }
        public string erpNumber { get; set; }
        public string barCode { get; set; }
        public string description { get; set; }
        public decimal costPrice { get; set; }
        public decimal listPrice { get; set; }
        public decimal salesPrice { get; set; }
        public string unit { get; set; }
        public string productNumber { get; set; }
        public string quickNumber { get; set; }
        public bool isActive { get; set; }
        public string departmentId { get; set; }
        public bool custom { get; set; }
        public int stock { get; set; }
    }

    /// <summary>
    /// WorkOrderId defaults to an empty string and fromLandaro to true. A row built in code
    /// without setting them counts as unlinked and as coming from this side.
    /// </summary>
    public class ProductRow
    {
        public string id { get; set; }
        public string productNumber { get; set; }
        public string text { get; set; }
        public string internalNote { get; set; }
        public DateTime date { get; set; }
        /// <summary>
        /// An unset lineNumber reads as 0.
        /// </summary>
        public int lineNumber { get; set; }
        public decimal amount { get; set; }
        public decimal costPrice { get; set; }
        public decimal listPrice { get; set; }
        public decimal salesPrice { get; set; }
        /// <summary>
        /// total is stored as given, not computed from amount and salesPrice. The three can
        /// disagree unless whatever fills them keeps them in step.
        /// </summary>
        public decimal total { get; set; }
        public string WorkOrderId { get; set; } = "";
        public bool fromLandaro { get; set; } = true;
    }

    public class Cause
    {
        public string Id { get; set; }
        public Company Company { get; set; }
        public string shortName { get; set; }
        public string longName { get; set; }
        public string description { get; set; }
        public bool standard { get; set; }
    }
    /// <summary>
    /// Every date defaults to DateTime.MaxValue and every string to an empty string, so an unset
    /// Start or Stop reads as MaxValue, not MinValue. A check for a break that has not started or
    /// ended must compare against MaxValue.
    /// </summary>
    public class Breaks
    {
        public string Id { get; set; } = "";
        public DateTime Start { get; set; } = DateTime.MaxValue;
        public DateTime Stop { get; set; } = DateTime.MaxValue;
        public string TimeRegistrationId { get; set; } = "";
        public string WorkOrderId { get; set; } = "";
        public string CreatedById { get; set; } = "";
        public DateTime CreatedDate { get; set; } = DateTime.MaxValue;
        public DateTime SeenDate { get; set; } = DateTime.MaxValue;
        /// <summary>
        /// SeenDate starts at MaxValue and Seen at false, and nothing here changes one when the
        /// other changes.
        /// </summary>
        public bool Seen { get; set; } = false;
    }

    /// <summary>
    /// AnswerOption has the same Id, QuestionOptionId and value trio as Answer below, but it names
    /// the value Answer instead of AnswerValue.
    /// </summary>
    public class AnswerOption
    {
        public string Id { get; set; }
        public string QuestionOptionId { get; set; }
        public string Answer { get; set; }
    }

    /// <summary>
    /// WorkOrder is typed object, so any value can be assigned and readers must cast it. The four
    /// answer lists, one per answer kind, are null until assigned.
    /// </summary>
    public class AnswerForms
    {
        public string Id { get; set; }
        public QuestionForm QuestionForm { get; set; }
        public object WorkOrder { get; set; }
        public int Status { get; set; }
        public Employee Employee { get; set; }
        public string DisplayName { get; set; }
        public List<SingleAnswer> SingleAnswers { get; set; }
        public List<MultiAnswer> MultiAnswers { get; set; }
        public List<ImageAnswer> ImageAnswers { get; set; }
        public List<TimeAnswer> TimeAnswers { get; set; }
    }

    /// <summary>
    /// Most references here are typed object, including the ids, so readers need a type check or
    /// cast before using them. QuestionGroups is a list of plain objects.
    /// </summary>
    public class QuestionForm
    {
        public string Name { get; set; }
        public object Department { get; set; }
        public object DepartmentId { get; set; }
        public object CompanyId { get; set; }
        public List<object> QuestionGroups { get; set; }
        public string Id { get; set; }
        public object WorkOrder { get; set; }
        public object WorkOrderId { get; set; }
        public DateTime SeenDate { get; set; }
        public bool Seen { get; set; }
        public DateTime DeletedDate { get; set; }
        public object DeletedById { get; set; }
        public DateTime CreatedDate { get; set; }
        public string CreatedById { get; set; }
        public DateTime LastModifiedDate { get; set; }
        public string LastModifiedById { get; set; }
        public object AnswerOptionId { get; set; }
    }

    /// <summary>
    /// A single answer holds its value as one string and links to its question through QuestionId.
    /// </summary>
    public class SingleAnswer
    {
        public string Answer { get; set; }
        public string Description { get; set; }
        public string Id { get; set; }
        public DateTime DeletedDate { get; set; }
        public object DeletedById { get; set; }
        public string QuestionId { get; set; }
    }

    /// <summary>
    /// A multi answer keeps its chosen values as a list of Answer entries rather than a single
    /// string.
    /// </summary>
    public class MultiAnswer
    {
        public List<Answer> Answers { get; set; }
        public string Description { get; set; }
        public string Id { get; set; }
        public DateTime DeletedDate { get; set; }
        public object DeletedById { get; set; }
        public string QuestionId { get; set; }
    }

    /// <summary>
    /// Each entry names the chosen option by QuestionOptionId, and its text is in AnswerValue.
    /// </summary>
    public class Answer
    {
        public string Id { get; set; }
        public string QuestionOptionId { get; set; }
        public string AnswerValue { get; set; }
        public object Description { get; set; }
    }

    /// <summary>
    /// Image is typed object, so its content shape is not fixed by this class.
    /// </summary>
    public class ImageAnswer
    {
        public object Image { get; set; }
        public object Description { get; set; }
        public string Id { get; set; }
        public DateTime DeletedDate { get; set; }
        public object DeletedById { get; set; }
        public string QuestionId { get; set; }
    }

    /// <summary>
    /// Holds both a single Answer string and an Answers list, and nothing here decides which one is
    /// filled.
    /// </summary>
    public class TimeAnswer
    {
        public string Answer { get; set; }
        public List<Answer> Answers { get; set; }
        public object Description { get; set; }
        public string Id { get; set; }
        public DateTime DeletedDate { get; set; }
        public object DeletedById { get; set; }
        public string QuestionId { get; set; }
    }
}
