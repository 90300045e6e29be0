/*
 * Imports a file as a document record or as a numbered copy in a document folder. add_files first
 * checks that the file can be opened, then either copies it into a folder or reads its bytes into
 * a new DocumentsEntities that it passes back through the ref parameter. The folder path is used
 * for some logistics sub-modules when the matching setting is on. Image files go through
 * ScaleImage, which re-encodes them and shrinks them in passes until they fit the size limit; all
 * other files are read whole by File_to_byte. get_document_type turns the extension into the label
 * that makes this choice.
 */
using System;
using System.IO;
using Landaro.Utilities;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Landaro.Functions
{
    /// <summary>
    /// Document type stored in Documents.DocumentTypesId (0 = unknown).
    /// </summary>
    public enum DocumentType
    {
        /// <summary>
        /// The shorter add_files overload stores this value.
        /// </summary>
        Unknown = 0,
        Documents = 1,
        KreditorNr = 2,
    }

    /// <summary>
    /// What a document is about, as DocumentFromSubModule numbers it.
    /// </summary>
    public enum DocumentRegarding
    {
        /// <summary>
        /// Takes its number from DocumentFromSubModule.Indkoebsfaktura, so it compares equal to the
        /// int stored in a document's fromSubModule.
        /// </summary>
        PurchInvoice = (int)DocumentFromSubModule.Indkoebsfaktura,
    }

    /// <summary>
    /// Holds only static helpers and no fields, so no call depends on an earlier one.
    /// </summary>
    public static class DocumentsClass
    {
        /// <summary>
        /// add_files of a document of no set type, kept in the database.
        /// </summary>
        public static bool add_files(string file_sPath, string _fromLinkId, DocumentFromModule FromModule, DocumentFromSubModule FromSubModule, string _item_no, string DocDescription, ref DocumentsEntities _newDoc)
        {
            // Forwards with DocumentType.Unknown, a null folder path and no prefix.
            return add_files(file_sPath, _fromLinkId, FromModule, FromSubModule, _item_no, DocDescription, ref _newDoc, DocumentType.Unknown, null);
        }

        /// <summary>
        /// Returns true when the file was copied or _newDoc was filled. _newDoc is assigned only on
        /// the database path, so after a folder copy it keeps whatever the caller passed. The
        /// entity is built here but not saved.
        /// </summary>
        public static bool add_files(string file_sPath, string _fromLinkId, DocumentFromModule FromModule, DocumentFromSubModule FromSubModule, string _item_no, string DocDescription, ref DocumentsEntities _newDoc, DocumentType DocType, string DocFolderPath, string Prefix =null)
        {
            // Read the files 
            bool isLocked = true;
            FileInfo _fileInfo = new FileInfo(file_sPath);
            // A missing file also raises IOException inside IsFileLocked, so it reaches the
            // "locked" message branch too.
            isLocked = IsFileLocked(_fileInfo);
            string _fileName = _fileInfo.Name;
            if (!isLocked)
            {
                // file is not locked

                bool generate_document_folder = false;
                // Folder mode needs User_Logistics plus one of three sub-modules whose own setting
                // is on. For example, Sales_Orders with doc_folder_so_active false falls to the
                // database path. PurchsOrder is gated by doc_folder_products_active.
                if ((FromModule == DocumentFromModule.User_Logistics))
                {
                    if ((FromSubModule == DocumentFromSubModule.Work_Orders && Parameters.generally_settings.doc_folder_wo_active) || (FromSubModule == DocumentFromSubModule.Sales_Orders && Parameters.generally_settings.doc_folder_so_active) || (FromSubModule == DocumentFromSubModule.PurchsOrder && Parameters.generally_settings.doc_folder_products_active))
                        generate_document_folder = true;
                }
                else
                    generate_document_folder = false;


                if (generate_document_folder)
                {
                    // The directories are created first so the copy has a target.
                    Document_tools.CreateDirectories(DocFolderPath);

                    // The file is copied by path and not read into memory, and Prefix is passed
                    // through unchanged.
                    Document_tools.CopyAndRenameFileWithNextNumber(file_sPath, DocFolderPath, Prefix);
                }
                else
                {
                    string _documentType = get_document_type(_fileInfo.Extension);
                    byte[] _documentData = null;
                    // Only these five labels are scaled. A ".tiff" file maps to the default label
                    // and is read raw.
                    if (_documentType == "BMP" || _documentType == "JPG" || _documentType == "JPEG" || _documentType == "GIF" || _documentType == "PNG")
                        _documentData = ScaleImage(file_sPath).ToArray();
                    else
                        _documentData = File_to_byte(file_sPath, ref isLocked);
                    // On the image path isLocked keeps the false from the first check, so image
                    // errors surface as exceptions rather than a false return.
                    if (isLocked)
                        return false;

                    // Replaces whatever object the ref argument held.
                    _newDoc = new DocumentsEntities();
                    _newDoc.company = GlobalVar.ActiveId;
                    _newDoc.createdBy = GlobalVar._CurrentUserId;
                    _newDoc.createdDate = DateTime.Now;
                    _newDoc.description = DocDescription;
                    _newDoc.documentData = _documentData;
                    _newDoc.documentTypesId = (int)DocType;
                    _newDoc.fileName = _fileName;
                    // The extension is stored without its dot and keeps its case, e.g. ".PDF"
                    // becomes "PDF".
                    _newDoc.fileExtension = _fileInfo.Extension.Replace(".", "");
                    _newDoc.fileSize = _fileInfo.Length;
                    _newDoc.fromLinkId = _fromLinkId;
                    _newDoc.fromModule = (int)FromModule;
                    _newDoc.fromSubModule = (int)FromSubModule;
                    _newDoc.kontoNr = _item_no;
                    _newDoc.locked = false;
                    // -1 marks that no user has locked or modified the record yet.
                    _newDoc.lockedBy = -1;
                    _newDoc.modifiedBy = -1;
                    _newDoc.modifiedDate = DateTime.Now;
                    _newDoc.mobil_id = "";
                }

                return true;

            }
            else
            {
                // The message appears only for the first check; a later File_to_byte failure
                // returns false silently.
                LandaroMessageBox.Show(_fileName + " er åbnet fra et andet program", "Error");
                return false;
            }


        }

        /// <summary>
        /// Opens the file for reading while allowing others to read and write, so it fails only
        /// when another handle denies that sharing or the path cannot be opened. Any IOException,
        /// including a missing file, gives true; other exceptions propagate.
        /// </summary>
        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                using (stream = new FileStream(file.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                }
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
                // The using block has already closed the stream, and closing again does nothing.
                if (stream != null)
                    stream.Close();
            }

            //file is not locked
            return false;
        }

        public static string get_document_type(string file_extension)
        {
            string document_type = "UKENDT";
            // Matching is case-insensitive and expects the leading dot. An empty or unlisted
            // extension gives the default label.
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

                default:
                    document_type = "UKENDT";
                    break;
            }

            return document_type;
        }

        /// <summary>
        /// Reads the whole file in one call. On success isLocked becomes false; on IOException it
        /// becomes true and null is returned, which add_files turns into false.
        /// </summary>
        public static byte[] File_to_byte(string sPath, ref bool isLocked)
        {
            //Initialize byte array with a null value initially.
            byte[] data = null;

            try
            {
                //Use FileInfo object to get file size.
                FileInfo fInfo = new FileInfo(sPath);
                // The length is taken before opening so ReadBytes can request the full size at
                // once.
                long numBytes = fInfo.Length;

                //Open FileStream to read file
                using (FileStream fStream = new FileStream(sPath, FileMode.Open, FileAccess.Read))

                //Use BinaryReader to read file stream into byte array.
                using (BinaryReader br = new BinaryReader(fStream))
                {

                //When you use BinaryReader, you need to supply number of bytes to read from file.
                //In this case we want to read entire file. So supplying total number of bytes.
                data = br.ReadBytes((int)numBytes);
                }
                isLocked = false;
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                isLocked = true;
            }
            finally
            {
            }

            //Return the converted byte array.
            return data;
        }

        public static MemoryStream ScaleImage(string file_sPath)
        {
            
            // Size limit for the encoded image: 2,097,152 bytes.
            int maxLength = 2097152;
            using (MemoryStream inStream = new MemoryStream())
            {

                using (FileStream fs = new FileStream(file_sPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {

                    // The bitmap is decoded from the open FileStream, which stays open for the
                    // whole loop, as GDI+ images need their source stream.
                    Bitmap image = (Bitmap)Image.FromStream(fs);
                    try
                    {
                    
                    // The first encode keeps the original pixel size; scaling starts only if this
                    // result is over the limit.
                    SaveTemporary(image, inStream, 100, file_sPath);

                    while (inStream.Length > maxLength)
                    {
                        // Encoded size roughly follows pixel count, which grows with the square of
                        // each side, so the square root of the size ratio is used. For example,
                        // 8,388,608 bytes gives sqrt(0.25) = 0.5, halving width and height. The
                        // loop repeats if the result is still too large.
                        double scale = Math.Sqrt(maxLength / (double)inStream.Length);

                        // Clears the previous encoding so the next save does not append to it.
                        inStream.SetLength(0);
                        Bitmap scaled = ScaleImage(image, scale);
                        // The previous bitmap is disposed once its scaled copy exists. image then
                        // points at the newest one, which the finally block disposes.
                        image.Dispose();
                        image = scaled;

                        SaveTemporary(image, inStream, 100, file_sPath);
                    }

                    return inStream;
                    }
                    finally
                    {
                        image.Dispose();
                    }

                }

                

            }
        }

        
        public static Bitmap ScaleImage(Bitmap image, double scale)
        {
            // Sizes are truncated toward zero, e.g. 4000×3000 at scale 0.5 gives 2000×1500.
            Int32 newWidth = (int)(image.Width * scale);
            Int32 newHeight = (int)(image.Height * scale);

            // The output is always 24-bit RGB, so any alpha channel in the source is not kept.
            Bitmap newImage = new Bitmap(newWidth, newHeight, PixelFormat.Format24bppRgb);
            // Keeps the source DPI so the physical size metadata scales with the pixels.
            newImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graphics = Graphics.FromImage(newImage))
            {
                
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

                // Stretches the whole source into the new bounds using the high-quality settings
                // above.
                graphics.DrawImage(image, 0, 0, newImage.Width, newImage.Height);
            }


            return newImage;
        }

        public static void SaveTemporary(Bitmap bmp, MemoryStream ms, int quality, string file_sPath)
        {
            
            // Every call in this class passes 100.
            EncoderParameter qualityParam = new EncoderParameter(Encoder.Quality, quality);
            ImageCodecInfo imageCodec = GetImageCodecInfo(file_sPath);
            EncoderParameters parameters = new EncoderParameters(1);
            parameters.Param[0] = qualityParam;
            bmp.Save(ms, imageCodec, parameters);

        }

        /// <summary>
        /// Chooses an encoder by its fixed position in the list GDI+ reports, based on the
        /// extension. Any other extension returns null.
        /// </summary>
        public static ImageCodecInfo GetImageCodecInfo(string file_sPath)
        {
            FileInfo _fileInfo = new FileInfo(file_sPath);
            switch (_fileInfo.Extension.ToLower())
            {
                case ".bmp":
                    return ImageCodecInfo.GetImageEncoders()[0];
                case ".jpg":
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
