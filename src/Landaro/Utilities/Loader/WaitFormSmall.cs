using SplashScreen;

namespace Landaro.Utilities.Loader
{
    /// <summary>
    /// The loader's small wait form: shows what is being loaded (SetLoaderText) on its own thread
    /// while the caller works; the caller closes it with CloseWaitForm and disposes it. It is the
    /// same small wait form as SplashScreen.CWaitFormSmall, so it can be passed where one is asked for.
    /// </summary>
    public class WaitFormSmall : CWaitFormSmall
    {
        public WaitFormSmall()
        {
        }
    }
}
