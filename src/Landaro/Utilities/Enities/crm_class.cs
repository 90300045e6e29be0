namespace Landaro.Utilities.Enities
{
    /// <summary>
    /// A CRM contact or activity handed to a sales order: the order's addresses and the
    /// contact/activity it came from. crm_type "D" is a debtor, "E" a CRM contact.
    /// </summary>
    public class crm_class
    {
        public class crm_to_sales_order
        {
            public int crm_contacts_id { get; set; }
            public int crm_activitys_id { get; set; }
            public string Name { get; set; }
            public string Address1 { get; set; }
            public string Address2 { get; set; }
            public string ZipCode { get; set; }
            public string City { get; set; }
            public string Contact { get; set; }
            public string Email { get; set; }
            public string Homepage { get; set; }
            public string Phone { get; set; }
            public int sales_tmp_bilagsnr { get; set; }
            public string crm_type { get; set; }
        }
    }
}
