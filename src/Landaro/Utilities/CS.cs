namespace Landaro.Utilities
{
    /// <summary>
    /// Report settings of the report layouts; RepType holds the ReportGroup numbers that the
    /// report look-ups (ReportDetail.GetReportDetail) filter on: 1 is the Danish invoice layout.
    /// </summary>
    public static class CS
    {
        public static class RepType
        {
            public const int Invoice_DK = 1;
        }
    }
}
