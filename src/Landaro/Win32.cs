using System;
using System.Runtime.InteropServices;

namespace Landaro
{
    /// <summary>
    /// Windows calls the POS screens use to find the customer display program's window and send
    /// it text with WM_COPYDATA. Where user32/kernel32 are not there, no window is found.
    /// </summary>
    public static class Win32
    {
        public const int WM_COPYDATA = 0x4A;

        [StructLayout(LayoutKind.Sequential)]
        public struct CopyDataStruct : IDisposable
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;

            /// <summary>
            /// Frees the block LocalAlloc gave lpData.
            /// </summary>
            public void Dispose()
            {
                if (lpData != IntPtr.Zero)
                {
                    try { LocalFree(lpData); }
                    catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException) { Marshal.FreeHGlobal(lpData); }
                    lpData = IntPtr.Zero;
                }
            }
        }

        [DllImport("user32.dll", EntryPoint = "FindWindow", CharSet = CharSet.Unicode)]
        private static extern int FindWindowNative(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Unicode)]
        private static extern int SendMessageNative(IntPtr hWnd, int Msg, IntPtr wParam, ref CopyDataStruct lParam);

        [DllImport("kernel32.dll", EntryPoint = "LocalAlloc")]
        private static extern IntPtr LocalAllocNative(int flag, int size);

        [DllImport("kernel32.dll")]
        private static extern IntPtr LocalFree(IntPtr p);

        /// <summary>
        /// The handle of the top-level window with this class and/or title, 0 if there is none.
        /// </summary>
        public static int FindWindow(string lpClassName, string lpWindowName)
        {
            try { return FindWindowNative(lpClassName, lpWindowName); }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException) { return 0; }
        }

        public static int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, ref CopyDataStruct lParam)
        {
            try { return SendMessageNative(hWnd, Msg, wParam, ref lParam); }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException) { return 0; }
        }

        /// <summary>
        /// A block of size bytes; flag 0x40 (LMEM_ZEROINIT) zero-fills it.
        /// </summary>
        public static IntPtr LocalAlloc(int flag, int size)
        {
            try { return LocalAllocNative(flag, size); }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                IntPtr p = Marshal.AllocHGlobal(size);
                if ((flag & 0x40) != 0) Marshal.Copy(new byte[size], 0, p, size);
                return p;
            }
        }
    }
}
