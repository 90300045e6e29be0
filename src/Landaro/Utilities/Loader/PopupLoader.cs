namespace Landaro.Utilities.Loader
{
    /// <summary>
    /// The shared pop-up loader (GlobalVar.PopupLoader): LoaderText shows the small wait form with
    /// the text, opening it when it is not shown; DisposeLoader closes it.
    /// </summary>
    public class PopupLoader
    {
        private WaitFormSmall _waitForm;

        public void LoaderText(string text)
        {
            if (_waitForm == null)
            {
                _waitForm = new WaitFormSmall();
                _waitForm.Show();
            }
            _waitForm.SetLoaderText(text);
        }

        public void DisposeLoader()
        {
            if (_waitForm == null)
                return;
            _waitForm.CloseWaitForm(10);
            _waitForm.Dispose();
            _waitForm = null;
        }
    }
}
