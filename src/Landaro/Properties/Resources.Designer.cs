// The strongly typed resources of Landaro.Properties: the images its forms read, from Resources.resx beside
// this file (blank placeholder pictures under the names the code uses).
namespace Landaro.Properties
{
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Landaro.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap Copy
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Copy", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Database
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Database", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Delete
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Delete", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap DeleteRed
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("DeleteRed", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Emergency_Procedures_2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Emergency_Procedures_2", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ModuleCRM
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ModuleCRM", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ModuleFavorites
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ModuleFavorites", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ModuleFinance
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ModuleFinance", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ModuleInventory
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ModuleInventory", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ModulePOS
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ModulePOS", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ModuleProduction
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ModuleProduction", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ModulePurchase
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ModulePurchase", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ModuleSales
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ModuleSales", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ModuleSettings
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ModuleSettings", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ModuleWorkOrder
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ModuleWorkOrder", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap On_Off_switch_off
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("On_Off_switch_off", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap PowerOff
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("PowerOff", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Template
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Template", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap icon_Dashboard
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("icon_Dashboard", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap mail_service
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("mail_service", resourceCulture); }
        }
    }
}
