namespace Landaro.Functions
{
    /// <summary>
    /// Progress of a download (webdata.bytesDownloaded): bytes read and the total length.
    /// </summary>
    public class ByteArgs
    {
        public int downloaded;
        public int total;
    }

    public delegate void BytesDownloadedEventHandler(ByteArgs e);
}
