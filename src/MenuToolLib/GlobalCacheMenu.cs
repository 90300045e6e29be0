/*
 * Keeps one shared object holding the main form name, application path and a language prefix,
 * reached only through Instance; a static database string sits beside it.
 */
using System;
using System.Data.SqlClient;
using System.Resources;
using System.Windows.Forms;
using LanguageAll;
using ToolLib;
namespace MenuToolLib
{
    public sealed class GlobalCacheMenu
    {
        #region 私有构造函数（只被自己调用）
        public String _thisMainForm = "";
        public String _appPath = "";
        public String LanguagePriFix = "GB";
        private GlobalCacheMenu()
        {

        }
        #endregion

        #region 公有静态属性（获取示例）
        public static GlobalCacheMenu Instance
        {
            get
            {

                return _instance;
            }
        }
        #endregion

        #region 私有静态变量
        public static String _database = "";
        /// <summary>
        /// Built once by the static initializer, so Instance never returns null.
        /// </summary>
        private static readonly GlobalCacheMenu _instance = new GlobalCacheMenu();
        #endregion
    }
}
