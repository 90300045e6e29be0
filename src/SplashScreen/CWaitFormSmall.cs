namespace SplashScreen
{
    /// <summary>
    /// The small wait form shown while a form loads or a job runs: program name, version line and
    /// the current step (settext1). Shown on its own thread; the caller closes it.
    /// </summary>
    public class CWaitFormSmall : WaitFormBase
    {
        public CWaitFormSmall()
        {
        }
    }
}
