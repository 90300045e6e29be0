using System;

namespace Landaro.Functions
{
    /// <summary>
    /// The posted sales document (FAKHVD) that the output after posting is made for, by its id.
    /// </summary>
    public class SalesDocDetails
    {
        public int FakHvd_id;

        public SalesDocDetails(int fakHvd_id)
        {
            FakHvd_id = fakHvd_id;
        }
    }
}
