using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;

namespace Landaro.Functions
{
    /// <summary>
    /// Reads files dragged from Outlook (mails, attachments), which come as virtual files with no
    /// path: GetData("FileGroupDescriptor") gives their names, GetData("FileContents") their
    /// contents (one MemoryStream each, in the same order). Other formats are read as the
    /// underlying data object gives them.
    /// </summary>
    public class OutlookDataObject
    {
        private readonly System.Windows.Forms.IDataObject _data;

        public OutlookDataObject(System.Windows.Forms.IDataObject data)
        {
            _data = data;
        }

        public object GetData(string format)
        {
            switch (format)
            {
                case "FileGroupDescriptor":
                    // FILEGROUPDESCRIPTORA: the count, then 332-byte FILEDESCRIPTORA records whose
                    // ANSI file name (260 bytes) starts at offset 72.
                    using (MemoryStream Descriptor = (MemoryStream)_data.GetData("FileGroupDescriptor"))
                    {
                        byte[] Bytes = Descriptor.ToArray();
                        int Count = BitConverter.ToInt32(Bytes, 0);
                        string[] Names = new string[Count];
                        for (int i = 0; i < Count; i++)
                        {
                            string Name = Encoding.Default.GetString(Bytes, 4 + i * 332 + 72, 260);
                            int End = Name.IndexOf('\0');
                            Names[i] = End >= 0 ? Name.Substring(0, End) : Name;
                        }
                        return Names;
                    }
                case "FileContents":
                    string[] FileNames = (string[])GetData("FileGroupDescriptor");
                    MemoryStream[] Streams = new MemoryStream[FileNames.Length];
                    for (int i = 0; i < FileNames.Length; i++)
                        Streams[i] = GetFileContents(i);
                    return Streams;
            }
            return _data.GetData(format);
        }

        /// <summary>
        /// The contents of the file at index, asked of the COM data object (lindex), as Outlook
        /// hands them: a stream, or global memory.
        /// </summary>
        private MemoryStream GetFileContents(int index)
        {
            System.Runtime.InteropServices.ComTypes.IDataObject ComData = (System.Runtime.InteropServices.ComTypes.IDataObject)_data;
            FORMATETC Format = new FORMATETC
            {
                cfFormat = (short)System.Windows.Forms.DataFormats.GetFormat("FileContents").Id,
                dwAspect = DVASPECT.DVASPECT_CONTENT,
                lindex = index,
                ptd = IntPtr.Zero,
                tymed = TYMED.TYMED_ISTREAM | TYMED.TYMED_HGLOBAL
            };
            STGMEDIUM Medium;
            ComData.GetData(ref Format, out Medium);
            try
            {
                if (Medium.tymed == TYMED.TYMED_ISTREAM)
                {
                    IStream Stream = (IStream)Marshal.GetObjectForIUnknown(Medium.unionmember);
                    System.Runtime.InteropServices.ComTypes.STATSTG Stat;
                    Stream.Stat(out Stat, 0);
                    byte[] Bytes = new byte[Stat.cbSize];
                    Stream.Read(Bytes, Bytes.Length, IntPtr.Zero);
                    Marshal.ReleaseComObject(Stream);
                    return new MemoryStream(Bytes);
                }
                IntPtr Pointer = GlobalLock(Medium.unionmember);
                try
                {
                    byte[] Bytes = new byte[(int)GlobalSize(Medium.unionmember)];
                    Marshal.Copy(Pointer, Bytes, 0, Bytes.Length);
                    return new MemoryStream(Bytes);
                }
                finally
                {
                    GlobalUnlock(Medium.unionmember);
                }
            }
            finally
            {
                ReleaseStgMedium(ref Medium);
            }
        }

        [DllImport("kernel32.dll")]
        private static extern IntPtr GlobalLock(IntPtr hMem);

        [DllImport("kernel32.dll")]
        private static extern bool GlobalUnlock(IntPtr hMem);

        [DllImport("kernel32.dll")]
        private static extern UIntPtr GlobalSize(IntPtr hMem);

        [DllImport("ole32.dll")]
        private static extern void ReleaseStgMedium(ref STGMEDIUM pmedium);
    }
}
