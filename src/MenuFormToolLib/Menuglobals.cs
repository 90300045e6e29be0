namespace MenuFormToolLib
{
    /// <summary>
    /// The connection name (in DbConnectAll.xml) that MenuFormLib and MenuFormData open; the main form sets it at start.
    /// </summary>
    public static class Menuglobals
    {
        public static string _database = "";
    }
}
