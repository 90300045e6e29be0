namespace Landaro.Utilities.EF
{
    public class Countries_Language
    {
        /// <summary>
        /// Language row; Landaro_System is a nullable flag.
        /// </summary>
        public int Language_ID { get; set; }
        public string Language_ShortName { get; set; }
        public string Name { get; set; }
        public int? IsEnable { get; set; }
        public bool? Landaro_System { get; set; }
    }
}
