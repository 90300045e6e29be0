namespace Landaro.Utilities
{
    public static class ProductHelper
    {
        /// <summary>
        /// Varetype of a product line: 0 a product, 1 a service, 3 a work price, 4 an assembled product.
        /// </summary>
        public enum ProductTypeEnum
        {
            Varer = 0,
            Serviceydelser = 1,
            Arbejdspris = 3,
            Sammensat_vare = 4,
        }
    }
}
