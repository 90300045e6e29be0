using System.Drawing;

namespace SplashScreen
{
    /// <summary>
    /// The start splash: program name and version, licence holder (settext1), user count (settext2)
    /// and the dealer's logo. Texts are set before Show; the main form closes it when it is ready.
    /// </summary>
    public class StartSplash_form : WaitFormBase
    {
        public StartSplash_form()
        {
            ClientSize = new Size(480, 150);
        }

        /// <summary>Shows the dealer's logo at the right (nothing when there is no logo).</summary>
        public void dealer_logo(Image logo, int wait = 0)
        {
            OnUi(() =>
            {
                pLogo.Image = logo;
                pLogo.Width = logo == null ? 0 : 140;
                pLogo.Visible = logo != null;
            });
            if (wait > 0) System.Threading.Thread.Sleep(wait);
        }
    }
}
