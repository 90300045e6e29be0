// The named database connections that the work order form opens; LandaroLive is the program's own database.
namespace Landaro.DAL
{
    public static class DBConnectionCollection
    {
        /// <summary>
        /// A new connection to the program's database; the caller disposes it.
        /// </summary>
        public static db_conn LandaroLive
        {
            get { return new db_conn(); }
        }
    }
}
