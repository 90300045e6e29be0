using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Diagnostics;

namespace ToolLib
{
    public static class MyAssemblyInfo
    {
        public static string Title
        {
            get
            {
                string _Title = string.Empty;
                Assembly _Assembly = Assembly.GetEntryAssembly();
                if (_Assembly != null)
                {
                    object[] _Attributes = _Assembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                    if (_Attributes != null && _Attributes.Length > 0)
                        _Title = ((AssemblyTitleAttribute)_Attributes[0]).Title;
                }
                return _Title;
            }
        }

        public static string Description
        {
            get
            {
                string _Description = string.Empty;
                Assembly _Assembly = Assembly.GetEntryAssembly();
                if (_Assembly != null)
                {
                    object[] _Attributes = _Assembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                    if (_Attributes != null && _Attributes.Length > 0)
                        _Description = ((AssemblyDescriptionAttribute)_Attributes[0]).Description;
                }
                return _Description;
            }
        }

        public static string Company
        {
            get
            {
                string _Company = string.Empty;
                Assembly _Assembly = Assembly.GetEntryAssembly();
                if (_Assembly != null)
                {
                    object[] _Attributes = _Assembly.GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                    if (_Attributes != null && _Attributes.Length > 0)
                        _Company = ((AssemblyCompanyAttribute)_Attributes[0]).Company;
                }
                return _Company;
            }
        }

        public static string Product
        {
            get
            {
                string _Product = string.Empty;
                Assembly _Assembly = Assembly.GetEntryAssembly();
                if (_Assembly != null)
                {
                    object[] _Attributes = _Assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                    if (_Attributes != null && _Attributes.Length > 0)
                        _Product = ((AssemblyProductAttribute)_Attributes[0]).Product;
                }
                return _Product;
            }
        }

        public static string Copyright
        {
            get
            {
                string _Copyright = string.Empty;
                Assembly _Assembly = Assembly.GetEntryAssembly();
                if (_Assembly != null)
                {
                    object[] _Attributes = _Assembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                    if (_Attributes != null && _Attributes.Length > 0)
                        _Copyright = ((AssemblyCopyrightAttribute)_Attributes[0]).Copyright;
                }
                return _Copyright;
            }
        }

        public static string Trademark
        {
            get
            {
                string _Trademark = string.Empty;
                Assembly _Assembly = Assembly.GetEntryAssembly();
                if (_Assembly != null)
                {
                    object[] _Attributes = _Assembly.GetCustomAttributes(typeof(AssemblyTrademarkAttribute), false);
                    if (_Attributes != null && _Attributes.Length > 0)
                        _Trademark = ((AssemblyTrademarkAttribute)_Attributes[0]).Trademark;
                }
                return _Trademark;
            }
        }

        public static string AssemblyVersion
        {
            get
            {
                Assembly _Assembly = Assembly.GetEntryAssembly();
                return _Assembly.GetName().Version.ToString();
            }
        }

        public static string FileVersion
        {
            get
            {
                Assembly _Assembly = Assembly.GetEntryAssembly();
                FileVersionInfo _Info = FileVersionInfo.GetVersionInfo(_Assembly.Location);
                return _Info.FileVersion;
            }
        }

        public static string Guid
        {
            get
            {
                string _Guid = string.Empty;
                Assembly _Assembly = Assembly.GetEntryAssembly();
                if (_Assembly != null)
                {
                    object[] _Attributes = _Assembly.GetCustomAttributes(typeof(GuidAttribute), false);
                    if (_Attributes != null && _Attributes.Length > 0)
                        _Guid = ((GuidAttribute)_Attributes[0]).Value;
                }
                return _Guid;
            }
        }

        public static string FileName
        {
            get
            {
                Assembly _Assembly = Assembly.GetEntryAssembly();
                FileVersionInfo _Info = FileVersionInfo.GetVersionInfo(_Assembly.Location);
                return _Info.OriginalFilename;
            }
        }
        
        public static string FilePath
        {
            get
            {
                Assembly _Assembly = Assembly.GetEntryAssembly();
                FileVersionInfo _Info = FileVersionInfo.GetVersionInfo(_Assembly.Location);
                return _Info.FileName;
            }
        }

    }
}
