/*
 * A single time-registration activity. Work order, employee, hour type, group, calendar entry and
 * cause are kept as string ids. It also has Start, Stop and a separate StopReal timestamp, a
 * remark and a completion flag.
 */
using System;

namespace Landaro.Utilities
{
    public class TimeRegistrationDTO
    {

        public class ActivityDto
        {
            public string WorkOrderId { get; set; }
            public string AnswerOptionId { get; set; }
            public string EmployeeId { get; set; }
            public DateTime Start { get; set; }
            public DateTime Stop { get; set; }
            public DateTime StopReal { get; set; }
            public string Remark { get; set; }
            public string HourTypeId { get; set; }
            public bool Complete { get; set; }
            public string GroupId { get; set; }
            public string CalendarEntryId { get; set; }
            public string CauseId { get; set; }
        }
    }
}
