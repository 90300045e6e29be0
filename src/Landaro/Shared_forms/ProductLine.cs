/*
 * Holds one product line's text and amounts in settable properties, starting as empty strings and
 * zero, with no calculation between the amounts.
 */
namespace Landaro.Shared_forms
{
    public class ProductLine
    {
        public string number { get; set; } = "";
        public string description { get; set; } = "";
        /// <summary>
        /// The 0.00m literal gives a zero decimal that carries two decimal places of scale.
        /// </summary>
        public decimal quantity { get; set; } = 0.00m;  
        public decimal price { get; set; } = 0.00m;     
        public decimal discount_pct { get; set; } = 0.00m;     
        public decimal discount_amount { get; set; } = 0.00m;   
        public decimal total_amount { get; set; } = 0.00m;    
    }

}
