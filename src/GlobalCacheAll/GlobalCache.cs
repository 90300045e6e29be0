using System;
using Landaro.Utilities;

namespace GlobalCacheAll
{
    /// <summary>
    /// One shared instance with the program-wide settings the forms read: the program folder
    /// (_appPath, under which log\ and MenuImages\ lie), the language prefix of the translation
    /// texts, the form that opened the menu, and the connection string in use. Modelled on
    /// MenuToolLib.GlobalCacheMenu, which the main form keeps in step with it.
    /// </summary>
    public sealed class GlobalCache
    {
        public String _appPath = AppDomain.CurrentDomain.BaseDirectory;
        public String LanguagePriFix = "GB";
        public String _menuFormName = "";

        private GlobalCache()
        {
        }

        public static GlobalCache Instance
        {
            get { return _instance; }
        }

        /// <summary>The connection string of the active database (GlobalVar.ConnectionString).</summary>
        public String ConnStr
        {
            get { return GlobalVar.ConnectionString; }
        }

        private static readonly GlobalCache _instance = new GlobalCache();
    }

    /// <summary>
    /// One cached value for each type T, shared by every GlobalCache&lt;T&gt; made: a reader builds
    /// the value once, stores it with SetCacheItem, and later readers get it from GetCacheItem
    /// (default(T) until one is stored).
    /// </summary>
    public class GlobalCache<T>
    {
        private static T _item;
        private static readonly object _lock = new object();

        public T GetCacheItem()
        {
            lock (_lock) return _item;
        }

        public void SetCacheItem(T item)
        {
            lock (_lock) _item = item;
        }
    }
}
