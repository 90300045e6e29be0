/*
 * Turns a file on disk into a new document record for the caller. add_files first checks whether
 * the file can be opened exclusively and classifies it by extension. It then either reads the raw
 * bytes or, for BMP, JPG, JPEG, GIF and PNG files, re-encodes the image and shrinks it until the
 * encoded data is at most 2 MB. The image path runs ScaleImage(string), which uses SaveTemporary
 * and GetImageCodecInfo to encode and ScaleImage(Bitmap, double) to resize. The record gets the
 * active company, the current user and timestamps and is handed back through a ref parameter; a
 * locked file shows a message box and returns false instead.
 */
using System;
using System.Data.Linq;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data.SqlClient;
using Landaro.Utilities;
using Infragistics.Win.UltraWinToolbars;
using System.Windows;



namespace Landaro.Functions
{
    /// <summary>
    /// Stateless helpers: every member is static and no fields are shared between calls.
    /// </summary>
    public static class ClassDocuments
    {
        /// <summary>
        /// Returns true only after a new record has been assigned to _newDoc; the link id, module
        /// numbers, item number and description are copied into it unchanged.
        /// </summary>
        public static bool add_files(string file_sPath, string _fromLinkId, int _documentFromModule, int _documentFromSumModule,string _item_no, string DocDescription, ref Landaro.Utilities.Documents _newDoc)
       
        {
            bool ret = true;
            System.IO.FileInfo myFile = new System.IO.FileInfo(file_sPath);
            // The lock check runs before the type is known; for images it alone decides whether
            // the file is read at all.
            bool isLocked = ClassDocuments.IsFileLocked(myFile);
            string fileName = myFile.Name;
            // The type string is used here only to choose the image path; the record always stores
            // documentTypesId 0.
            string document_type = ClassDocuments.get_document_type(myFile.Extension);
                //read the byte from the file
                byte[] data = null;
            // When the check reports a lock, image data stays null and the else branch below
            // reports it. Non-image files are read raw, and File_to_byte overwrites isLocked with
            // its own result, so a file the check flagged but which still opens for plain reading
            // counts as unlocked. Exceptions thrown while decoding an image are not caught here.
            if (document_type == "BMP" || document_type == "JPG" || document_type == "JPEG" || document_type == "GIF" || document_type == "PNG") { if (isLocked == false) data = ScaleImage(file_sPath).ToArray(); }
            else data = File_to_byte(file_sPath, ref isLocked);
            if (isLocked == false)
            {
                _newDoc = new Landaro.Utilities.Documents();
                _newDoc.company = Landaro.Utilities.GlobalVar.ActiveId;
                _newDoc.createdBy = Landaro.Utilities.GlobalVar._CurrentMedarbejderId;
                _newDoc.createdDate = System.DateTime.Now;
                _newDoc.description = DocDescription;
                _newDoc.documentData = data;
                _newDoc.documentTypesId = 0;
                _newDoc.fileName = fileName;
                // The extension is stored without its dot and with its case kept, so ".JPG"
                // becomes "JPG".
                _newDoc.fileExtension = myFile.Extension.Replace(".","");
                // This is the size on disk, which for a scaled image can differ from the length of
                // documentData.
                _newDoc.fileSize = myFile.Length;
                _newDoc.fromLinkId = _fromLinkId;
                _newDoc.fromModule = _documentFromModule;
                _newDoc.fromSubModule = _documentFromSumModule;
                _newDoc.kontoNr = _item_no;
                _newDoc.locked = false;
                // -1 means no user has locked or modified the document yet.
                _newDoc.lockedBy = -1;
                _newDoc.modifiedBy = -1;
                _newDoc.modifiedDate = System.DateTime.Now;
                _newDoc.mobil_id = "";
                
 

                return true;
            }
            else
            {
                // ret is set to false, so this path returns false. _newDoc is not assigned here.
                System.Windows.Forms.MessageBox.Show(fileName + " er åbnet fra et andet program", "Error");
                ret = false;
                return ret;
            }
        }


        /// <summary>
        /// Only IOException counts as locked, so other failures, such as access being denied,
        /// propagate to the caller.
        /// </summary>
        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                // Asking for Read with FileShare.None fails while any other handle is open. A
                // missing file also throws an IOException, so it is reported as locked too.
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }
            finally
            {
                // The finally block releases the probe handle on every path, so the check itself
                // leaves no lock behind.
                if (stream != null)
                    stream.Close();
            }
            //file is not locked
            return false;
        }

        /// <summary>
        /// Matching ignores case through ToLower, so ".PDF" yields "PDF". An extension that is not
        /// listed, including an empty one or ".tiff", yields "UKENDT".
        /// </summary>
        public static string get_document_type(string file_extension)
        {
            string document_type = "UKENDT";
            switch (file_extension.ToLower())
            {
                case ".doc":
                    document_type = "WORD";
                    break;
                case ".docx":
                    document_type = "WORDX";
                    break;
                case ".xls":
                    document_type = "EXCEL";
                    break;
                case ".xlsx":
                    document_type = "EXCELX";
                    break;
                case ".xlsm":
                    document_type = "EXCEL_xlsm";
                    break;
                case ".pdf":
                    document_type = "PDF";
                    break;
                case ".ppt":
                    document_type = "POWERPOINT";
                    break;
                case ".pptx":
                    document_type = "POWERPOINTX";
                    break;
                case ".eml":
                    document_type = "MAIL";
                    break;
                case ".msg":
                    document_type = "OUTLOOK";
                    break;
                case ".txt":
                    document_type = "TEXTFILE";
                    break;
                case ".html":
                    document_type = "HTML";
                    break;
                case ".htm":
                    document_type = "HTM";
                    break;
                case ".xml":
                    document_type = "XML";
                    break;
                case ".bmp":
                    document_type = "BMP";
                    break;
                case ".jpg":
                    document_type = "JPG";
                    break;
                case ".jpeg":
                    document_type = "JPEG";
                    break;
                case ".gif":
                    document_type = "GIF";
                    break;
                case ".png":
                    document_type = "PNG";
                    break;
            }
            return document_type;
        }

        /// <summary>
        /// Reads the whole file into memory. On an IOException it returns null and sets isLocked to
        /// true. isLocked is only written, so the caller's earlier value has no effect.
        /// </summary>
        public static byte[] File_to_byte(string  sPath, ref bool isLocked)
        {
            //Initialize byte array with a null value initially.
            byte[] data = null;

            try
            {
                //Use FileInfo object to get file size.
                System.IO.FileInfo fInfo = new System.IO.FileInfo(sPath);
                // The length is read before the stream opens and is then cast to int as the count
                // for ReadBytes.
                long numBytes = fInfo.Length;
                //Open FileStream to read file
                using (System.IO.FileStream fStream = new System.IO.FileStream(sPath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                //Use BinaryReader to read file stream into byte array.
                using (System.IO.BinaryReader br = new System.IO.BinaryReader(fStream))
                {
                    //When you use BinaryReader, you need to supply number of bytes to read from file.
                    //In this case we want to read entire file. So supplying total number of bytes.
                    data = br.ReadBytes((int)numBytes);
                }
                isLocked = false;
            }
            catch (IOException)
            {
                isLocked = true;
            }
            finally
            {
            }
            return data;
        }

   
        /// <summary>
        /// Encodes the image once at quality 100 with the codec matching its extension, then
        /// shrinks and re-encodes it until the result is no larger than maxFileSize. The using
        /// block disposes the stream on return; add_files reads it with ToArray, which still
        /// returns the contents of a disposed MemoryStream.
        /// </summary>
        public static MemoryStream ScaleImage(string file_sPath)
        {
            //2.097.152 (2Mb)

            int maxFileSize = 2097152;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (FileStream fileStream = new FileStream(file_sPath, FileMode.Open, FileAccess.Read))
                {
                    Bitmap image = (Bitmap)Bitmap.FromStream(fileStream);
                    SaveTemporary(image, memoryStream, 100, file_sPath);

                    // The factor is the square root of the size ratio because the pixel count
                    // falls with the square of the scale. For example, 8,388,608 encoded bytes
                    // give sqrt(0.25) = 0.5, which halves width and height and quarters the
                    // pixels. The loop repeats if the new encoding is still too large.
                    while (memoryStream.Length > maxFileSize)
                    {
                        double q = Math.Sqrt((double)maxFileSize / (double)memoryStream.Length);
                        // Emptying the buffer makes the next encoding replace the previous one
                        // instead of being appended to it.
                        memoryStream.SetLength(0);

                        // Each pass scales the bitmap from the previous pass. The old one is
                        // disposed before it is replaced, so only one intermediate bitmap is alive
                        // at a time.
                        Bitmap scaled = ScaleImage(image, q);
                        image.Dispose();
                        image = scaled;
                        SaveTemporary(image, memoryStream, 100, file_sPath);
                    }
                    image.Dispose();
                    return memoryStream;
                }
            }
        }

        /// <summary>
        /// Sizes are truncated toward zero, so a 4000x3000 image at 0.5 becomes 2000x1500 and 333
        /// at 0.5 becomes 166. The result is always 24-bit RGB, so any alpha channel is lost.
        /// </summary>
        public static Bitmap ScaleImage(Bitmap image, double scale)
        {
            //width and height of the new image
            int width = (int)(image.Width * scale);
            int height = (int)(image.Height * scale);

            //create a new Bitmap and define its resolution
            Bitmap result = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            // Keeps the source DPI so the printed size stays tied to the new pixel size.
            result.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;

                // The whole source is stretched into the full target rectangle using the
                // high-quality settings above.
                g.DrawImage(image, 0, 0, result.Width, result.Height);
            }
            return result;
        }

        /// <summary>
        /// The encoder is chosen from the file path, so the output keeps the format of the original
        /// extension rather than always being JPEG.
        /// </summary>
        public static void SaveTemporary(Bitmap bmp, MemoryStream ms, int quality, string file_sPath)
        {
            EncoderParameter qualityParam =
                    new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);

            ImageCodecInfo jpegCodec = GetImageCodecInfo(file_sPath);

            EncoderParameters encoderParams = new EncoderParameters(1);
            encoderParams.Param[0] = qualityParam;

            bmp.Save(ms, jpegCodec, encoderParams);
        }

        /// <summary>
        /// Picks an encoder by its fixed position in the array returned by GetImageEncoders and
        /// returns null for any other extension. add_files only calls this for the five image
        /// types, and each of them has a case.
        /// </summary>
        public static ImageCodecInfo GetImageCodecInfo(string file_sPath)
        {
            FileInfo myFile = new System.IO.FileInfo(file_sPath);
            switch (myFile.Extension.ToLower())
            {
                case ".bmp":
                    return ImageCodecInfo.GetImageEncoders()[0];
                case ".jpg":
                    return ImageCodecInfo.GetImageEncoders()[1];
                case ".jpeg":
                    return ImageCodecInfo.GetImageEncoders()[1];
                case ".gif":
                    return ImageCodecInfo.GetImageEncoders()[2];
                case ".tiff":
                    return ImageCodecInfo.GetImageEncoders()[3];
                case ".png":
                    return ImageCodecInfo.GetImageEncoders()[4];
                default:
                    return null;
            }
        }
    }
}
