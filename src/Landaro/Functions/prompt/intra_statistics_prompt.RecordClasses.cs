/*
 * Declares plain string-holding record types nested in the form class, one per record number, plus
 * variants carrying the eu_moms suffix. None of the types has a constructor, validation or
 * methods. Each only stores strings through auto-properties, so any formatting, length or ordering
 * rule for a value must be applied by the code that fills or reads them. Every property stays null
 * until it is assigned.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Parameters;
using LicensLib;
using ToolLib;
using Microsoft.Exchange.WebServices.Data;

namespace Landaro.Functions.prompt
{
    public partial class intra_statistics_prompt : Form
    {
        /// <summary>
        /// Holds four strings, Felt1 through Felt4. A new instance has all four null, so code
        /// reading it must handle fields that were never set.
        /// </summary>
        public class create_class_record_00 {
            public string Felt1 {
                get;
                set;
            }

            public string Felt2 {
                get;
                set;
            }

            public string Felt3 {
                get;
                set;
            }

            public string Felt4 {
                get;
                set;
            }
        }

        /// <summary>
        /// Holds three strings, Felt1 through Felt3, and is shaped the same as
        /// create_class_record_10. The two are still distinct types, so an instance of one cannot
        /// be assigned to a variable of the other.
        /// </summary>
        public class create_class_record_01 {
            public string Felt1 {
                get;
                set;
            }

            public string Felt2 {
                get;
                set;
            }

            public string Felt3 {
                get;
                set;
            }
        }

        /// <summary>
        /// Holds seven strings, Felt1 through Felt7. The eu_moms variant for this record number has
        /// nine instead, so the two are not interchangeable.
        /// </summary>
        public class create_class_record_02 {
            public string Felt1 {
                get;
                set;
            }

            public string Felt2 {
                get;
                set;
            }

            public string Felt3 {
                get;
                set;
            }

            public string Felt4 {
                get;
                set;
            }

            public string Felt5 {
                get;
                set;
            }

            public string Felt6 {
                get;
                set;
            }

            public string Felt7 {
                get;
                set;
            }
        }

        /// <summary>
        /// The widest type here, with thirteen strings, Felt1 through Felt13. Adding or removing a
        /// property changes only this type, since nothing else in this file refers to it.
        /// </summary>
        public class create_class_record_03 {
            public string Felt1 {
                get;
                set;
            }

            public string Felt2 {
                get;
                set;
            }

            public string Felt3 {
                get;
                set;
            }

            public string Felt4 {
                get;
                set;
            }

            public string Felt5 {
                get;
                set;
            }

            public string Felt6 {
                get;
                set;
            }

            public string Felt7 {
                get;
                set;
            }

            public string Felt8 {
                get;
                set;
            }

            public string Felt9 {
                get;
                set;
            }

            public string Felt10 {
                get;
                set;
            }

            public string Felt11 {
                get;
                set;
            }

            public string Felt12 {
                get;
                set;
            }

            public string Felt13 {
                get;
                set;
            }
        }

        /// <summary>
        /// Holds three strings, Felt1 through Felt3, the same member set as
        /// create_class_record_10_eu_moms.
        /// </summary>
        public class create_class_record_10 {
            public string Felt1 {
                get;
                set;
            }

            public string Felt2 {
                get;
                set;
            }

            public string Felt3 {
                get;
                set;
            }
        }

        /// <summary>
        /// Holds three strings, one fewer than create_class_record_00, so this variant has no
        /// Felt4.
        /// </summary>
        public class create_class_record_00_eu_moms {
            public string Felt1 {
                get;
                set;
            }
            public string Felt2 {
                get;
                set;
            }
            public string Felt3 {
                get;
                set;
            }
        }

        /// <summary>
        /// Holds nine strings, Felt1 through Felt9. Felt8 and Felt9 exist only in this variant and
        /// not in create_class_record_02.
        /// </summary>
        public class create_class_record_02_eu_moms {
            public string Felt1 {
                get;
                set;
            }
            public string Felt2 {
                get;
                set;
            }
            public string Felt3 {
                get;
                set;
            }
            public string Felt4 {
                get;
                set;
            }
            public string Felt5 {
                get;
                set;
            }
            public string Felt6 {
                get;
                set;
            }
            public string Felt7 {
                get;
                set;
            }
            public string Felt8 {
                get;
                set;
            }
            public string Felt9 {
                get;
                set;
            }
        }

        /// <summary>
        /// Holds three strings, Felt1 through Felt3, matching create_class_record_10 member for
        /// member.
        /// </summary>
        public class create_class_record_10_eu_moms {
            public string Felt1 {
                get;
                set;
            }
            public string Felt2 {
                get;
                set;
            }
            public string Felt3 {
                get;
                set;
            }
        }
    }
}
