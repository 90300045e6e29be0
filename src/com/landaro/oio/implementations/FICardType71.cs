/*
 * Payment means holding one Payment, built from its count plus one and two fixed codes.
 */
namespace com.landaro.oio.implementations
{
    class FICardType71 : PaymentMeans
    {
        public FICardType71()
        {
            Add(new Payment((Count+1),"93","71"));
        }
    }
}
