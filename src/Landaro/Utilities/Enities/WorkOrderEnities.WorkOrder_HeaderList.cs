/*
 * Adds two nested data shapes to the partial WorkOrderEnities class, with no methods or logic.
 * EmployeeJournal_WorkOrderHeader is a slim set of header fields, while WorkOrder_HeaderList is a
 * wide header in which every property has an initializer. Through SubItemList,
 * WorkOrder_HeaderList can hold further WorkOrder_HeaderList items, so headers can form a tree of
 * any depth. Many fields appear with the same name and type in both shapes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Landaro.Utilities.Enities
{
    public partial class WorkOrderEnities
    {
        /// <summary>
        /// The strings here have no initializer and start null. The two plan dates start at
        /// DateTime.MinValue, and the explicit 0 on the two ints matches their default anyway.
        /// </summary>
        public class EmployeeJournal_WorkOrderHeader
        {
            public int Id { get; set; }
            public int Company { get; set; }
            public int BilagsType { get; set; }
            public int BilagsNr { get; set; }
            public string FakKundeNr { get; set; }
            public string FakKundeNavn { get; set; }
            public string OrdreStatus { get; set; }
            public string Alfa1 { get; set; }
            public string OpgBeskrivelse { get; set; }
            public string OpgTitle { get; set; }
            public string OpgInternTxt { get; set; }
            public string mobil_id { get; set; }
            public DateTime OpgPlanStartDate { get; set; }
            /// <summary>
            /// The end date is named OpgPlanEndDate here but OpgPlanSlutDate in
            /// WorkOrder_HeaderList, so copying between the shapes by property name leaves it
            /// unset.
            /// </summary>
            public DateTime OpgPlanEndDate { get; set; }
            public int OpgStatus { get; set; } = 0;
            public int time_entry_types_id { get; set; } = 0;
        }
        /// <summary>
        /// Because every property has an initializer, a fresh instance has no null strings, and it
        /// has its own empty SubItemList and its own link_id.
        /// </summary>
        public class WorkOrder_HeaderList
        {
            public int Id { get; set; } = 0;
            public int Company { get; set; } = 0;
            public int BilagsType { get; set; } = 0;
            public int BilagsNr { get; set; } = 0;
            public bool Locked { get; set; } = false;
            public string LockedBy { get; set; } = "";
            /// <summary>
            /// new DateTime() equals DateTime.MinValue, so every date in this class reads as that
            /// value until it is set; only a check against MinValue tells an unset date from a real
            /// one.
            /// </summary>
            public DateTime BilagsDato { get; set; } = new DateTime();
            public string Levering { get; set; } = "";
            public DateTime ForfaldsDato { get; set; } = new DateTime();
            public DateTime LeveringsDato { get; set; } = new DateTime();
            /// <summary>
            /// The FakKunde and LevKunde fields form two parallel groups, but the LevKunde group
            /// has no Tlf or Mobil field.
            /// </summary>
            public string FakKundeNr { get; set; } = "";
            public string FakKundeNavn { get; set; } = "";
            public string FakKundeAtt { get; set; } = "";
            public string FakKundeAdr1 { get; set; } = "";
            public string FakKundeAdr2 { get; set; } = "";
            public string FakKundePostNr { get; set; } = "";
            public string FakKundeBy { get; set; } = "";
            public string FakKundeTlf { get; set; } = "";
            public string FakKundeMobil { get; set; } = "";

            public string LevKundeNr { get; set; } = "";
            public string LevKundeNavn { get; set; } = "";
            public string LevKundeAtt { get; set; } = "";
            public string LevKundeAdr1 { get; set; } = "";
            public string LevKundeAdr2 { get; set; } = "";
            public string LevKundePostNr { get; set; } = "";
            public string LevKundeBy { get; set; } = "";

            public string Valuta { get; set; } = "";
            /// <summary>
            /// Kurs defaults to 0, not 1, so a calculation that uses it on an unset header yields 0
            /// when multiplying (Subtotal 100 times Kurs gives 0) and throws DivideByZeroException
            /// when dividing.
            /// </summary>
            public decimal Kurs { get; set; } = 0.00m;
            public decimal Subtotal { get; set; } = 0.00m;
            public decimal BundRabatPct { get; set; } = 0.00m;
            public string Alfa1 { get; set; } = "";
            public string Alfa2 { get; set; } = "";
            public string Alfa3 { get; set; } = "";
            public string Alfa4 { get; set; } = "";
            public string Alfa5 { get; set; } = "";

            public string PDFEmail { get; set; } = "";
            public string EANNr { get; set; } = "";
            public string EANKontakt { get; set; } = "";
            public string KundeReference { get; set; } = "";
            public string OrdreReference { get; set; } = "";
            public string OpgTitle { get; set; } = "";
            public string OpgBeskrivelse { get; set; } = "";
            public string OpgInternTxt { get; set; } = "";
            public string OpgLoesning { get; set; } = "";
            public DateTime OpgPlanStartDate { get; set; } = new DateTime();
            public DateTime OpgPlanSlutDate { get; set; } = new DateTime();
            /// <summary>
            /// The int codes start at 0, so a header whose code was never set reads the same as one
            /// set to 0.
            /// </summary>
            public int OpgStatus { get; set; }= 0;
            public int OpgAnsvarlig { get; set; } = 0;
            public int ProjType { get; set; }= 0;
            public int proj_no { get; set; } = 0;
            public bool sync_to_mobil { get; set; } = false;
            public int department { get; set; } = 0;
            public int sales_person { get; set; } = 0;
            public int ProFormaNo { get; set; } = 0;
            public DateTime OpgCreatedDate { get; set; } = new DateTime();
            public bool is_critical { get; set; } = false;
            /// <summary>
            /// The parent and child fields are stored values. None of them is computed from
            /// SubItemList, so they can disagree with the actual nesting unless whoever fills them
            /// keeps them in step.
            /// </summary>
            public int ParentId { get; set; } = 0;
            public int ParentNo { get; set; } = 0;
            public string ParentHierarchy { get; set; } = "";
            public int ChildrenLevelCount { get; set; } = 0;
            public string ChildDisplayNo { get; set; } = "";
            public int c_by { get; set; } = 0;
            public DateTime c_date { get; set; } = new DateTime();
            public int m_by { get; set; } = 0;
            public DateTime m_date { get; set; } = new DateTime();
            /// <summary>
            /// Each amount has a Rest counterpart, and no property derives Ialt or Moms from the
            /// others, so every total must be set explicitly.
            /// </summary>
            public decimal Momspligtigt { get; set; } = 0.00m;
            public decimal Moms { get; set; } = 0.00m;
            public decimal MomsPct { get; set; } = 0.00m;
            public decimal Ialt { get; set; } = 0.00m;
            public decimal SubtotalRest { get; set; } = 0.00m;
            public decimal MomspligtigtRest { get; set; } = 0.00m;
            public decimal MomsRest { get; set; } = 0.00m;
            public decimal IaltRest { get; set; } = 0.00m;
            /// <summary>
            /// Each instance creates its own BindingList, so sub-items are not shared between
            /// headers by default. Because the property is typed IList, a caller can replace the
            /// list with any list, or with null. BindingList raises ListChanged when items are
            /// added or removed.
            /// </summary>
            public System.Collections.Generic.IList<WorkOrder_HeaderList> SubItemList { get; set; } = new BindingList<WorkOrder_HeaderList>();
            public int time_entry_types_id { get; set; } = 0;
            public int BetalBetNr { get; set; }= 0;
            public string BetalBetTxt { get; set; } = "";
            public decimal cost_price { get; set; } = 0.00m;
            public decimal cost_price_rest { get; set; } = 0.00m;
            public decimal list_price { get; set; } = 0.00m;
            public decimal list_price_rest { get; set; } = 0.00m;
            public string doc_folder_path { get; set; } = "";
            /// <summary>
            /// Guid.NewGuid() runs for every new instance, so each header gets a different random
            /// link_id unless one is assigned; a copy into a new instance first makes a fresh value
            /// and then overwrites it.
            /// </summary>
            public Guid link_id { get; set; } = Guid.NewGuid();
            public decimal hours_calculated { get; set; } = 0.00m;
            public decimal hours_estimated { get; set; } = 0.00m;
            public decimal hours_employee { get; set; } = 0.00m;
            public decimal hours_extra_added { get; set; } = 0.00m;
            public string second_wo_no { get; set; } = "";
        }
    }
}
