/*
 * Defines the mail queue status values, each tagged with a display text through
 * DescriptionAttribute. It also provides a reflection helper that returns that text for any enum
 * value, or the value's own name when no description is attached.
 */
using System;
//-----------
using System.ComponentModel;
using System.Reflection;

namespace Landaro.MailService
{
    public class mail_service_enums
    {
        public enum mail_queue_status
        {
            [Description("Venter")]
            waiting = 0,
            [Description("Sender")]
            sending = 1,
            [Description("På hold")]
            on_hold = 2,
            [Description("Fejl")]
            bad = 3,
            [Description("Sendt")]
            sent = 4,
            [Description("Slettet")]
            deleted = 5,
            [Description("Forsøgt")]
            tried = 6,
            /// <summary>
            /// sending_active shares the number 1 with sending. ToString on that value may return
            /// either name, and sending_active carries no Description, so GetDescription can return
            /// the plain name instead.
            /// </summary>
            sending_active = sending
        }

        public static string GetDescription(Enum value)
        {
            FieldInfo fi = value.GetType().GetField(value.ToString());

            DescriptionAttribute desc_attr = Attribute.GetCustomAttribute(fi, typeof(DescriptionAttribute)) as DescriptionAttribute;

            if (desc_attr != null)
            {
                return desc_attr.Description;
            }
            else
            {
                return value.ToString();
                
            }
        }


    }
}
