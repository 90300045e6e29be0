/*
 * Downloads one file into memory while reporting progress through the static bytesDownloaded
 * event, then writes the bytes to disk. The same file name is appended to both the URL and the
 * target folder, and success comes back only as a bool.
 */
using System;
using Xml = System.Xml;
using System.Linq;
using System.Data.Linq;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing.Printing;
using Microsoft.Win32;
using GlobalFormLib;

using StateObj = Landaro.Utilities.StateObj;
using Environs = Landaro.Utilities.Environs;
using MemberTypes = Landaro.Utilities.MemberTypes;
using db = Landaro.Parameters.db;
using settings = Landaro.Parameters.settings;
using global = Landaro.Parameters.global;

namespace Landaro.Functions
{
    class webdata
    {
        /// <summary>
        /// Static, so every subscriber receives progress from every download by any caller.
        /// </summary>
        public static event BytesDownloadedEventHandler bytesDownloaded;
        /// <summary>
        /// URL and targetFolder need trailing separators, because file is appended with none added.
        /// </summary>
        public static bool downloadFromWeb(string URL, string file, string targetFolder)
        {
            try
            {
                byte[] data = new byte[0];
                System.Net.WebRequest request = System.Net.WebRequest.Create(URL + file);
                using (System.Net.WebResponse response = request.GetResponse())
                using (Stream responses = response.GetResponseStream())
                {
                byte[] buffer = new byte[1024];
                // ContentLength is -1 when the server sends no length, so total, and the final
                // reported count, can be -1.
                int total = (int)response.ContentLength;
                // One ByteArgs instance is reused and changed for every event raised.
                ByteArgs byteArgs = new ByteArgs();
                byteArgs.downloaded = 0;
                byteArgs.total = total;
                if (bytesDownloaded != null)
                    bytesDownloaded(byteArgs);
                MemoryStream memoryStream = new MemoryStream();
                while (true)
                {
                    int numBytesRead = responses.Read(buffer, 0, buffer.Length);
                    if (numBytesRead == 0)
                    {
                        // The last event always reports downloaded equal to total, whatever count
                        // was actually read.
                        byteArgs.downloaded = total;
                        byteArgs.total = total;
                        if (bytesDownloaded != null)
                            bytesDownloaded(byteArgs);
                        break;
                    }

                    memoryStream.Write(buffer, 0, numBytesRead);

                    // Holds the running count of bytes read so far.
                    byteArgs.downloaded += numBytesRead;
                    byteArgs.total = total;
                    if (bytesDownloaded != null)
                        bytesDownloaded(byteArgs);
                }
                data = memoryStream.ToArray();
                responses.Close();
                memoryStream.Close();
                }

                // FileMode.Create overwrites any existing file of the same name.
                using (FileStream fs = new FileStream(targetFolder + file, FileMode.Create))
                {
                    fs.Write(data, 0, data.Length);
                    fs.Close();
                }

                return true;
            }
            catch (Exception)
            {
                // Any exception, from the request, the read or the file write, gives false with no
                // detail kept.
                return false;
            }
        }
    }
}
