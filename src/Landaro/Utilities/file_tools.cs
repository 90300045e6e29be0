/*
 * Shows throttled progress text on a wait form, reads files and streams into byte arrays, shrinks
 * images to a byte limit, slices a file name and detects a text file's encoding. In
 * ScaleImage_path the file is decoded and SaveTemporary encodes it with the codec
 * GetImageCodecInfo picks from the extension. ScaleImage and re-encoding then repeat while the
 * result is too large. All members are static and share no state.
 */
namespace Landaro.Utilities
{
    using System;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using SplashScreen;
    using System.IO;
    using System.Drawing;
    using System.Drawing.Imaging;

    public class file_tools
    {
        public file_tools()
        {

        }

        /// <summary>
        /// The text "&lt;before&gt; &lt;current&gt; af &lt;total&gt; &lt;after&gt;" is sent only
        /// for item 1, for every item when the total is under 10, every 10th under 100, every 100th
        /// under 5000, every 500th under 10000 and every 1000th from 10000 up; with a total of 250,
        /// item 200 is shown and item 250 is not.
        /// </summary>
        public static void set_counter(int current_count, int total_count, ref CWaitFormSmall WaitForm, string text_before, string text_after)
        {
            string _count = text_before + " " + current_count + " af " + total_count + " " + text_after;
            if (current_count == 1)
                WaitForm.settext1(_count);
            else if (total_count < 10)
                WaitForm.settext1(_count);
            else if (total_count < 100 && current_count % 10 == 0)
                WaitForm.settext1(_count);
            else if (total_count < 5000 && current_count % 100 == 0)
                WaitForm.settext1(_count);
            else if (total_count < 10000 && current_count % 500 == 0)
                WaitForm.settext1(_count);
            else if (total_count >= 10000 && current_count % 1000 == 0)
                WaitForm.settext1(_count);
        }

        public static MemoryStream ScaleImage_path(string _path)
        {
            //stream cant exceed this size.
            long _streamMaxBytes = 2097152;  //2mb

            // The stream is returned positioned at its end after writing, so a reader must reset
            // Position first.
            MemoryStream ms = new MemoryStream();
            {
                // The file stays open while the bitmap is in use, since an image from
                // Image.FromStream needs its source stream for its whole lifetime.
                using (System.IO.FileStream _file = 
                    new System.IO.FileStream(_path, System.IO.FileMode.Open))
                {                  
                    Bitmap bitmap = (Bitmap)Image.FromStream(_file);

                    SaveTemporary(bitmap, ms, 100, _path);

                    // Encoded size follows pixel area, so each side is scaled by the square root
                    // of limit over size: an 8 MB result gives sqrt(2 MB / 8 MB) = 0.5, which
                    // halves width and height. The loop repeats because re-encoding is not exactly
                    // proportional.
                    while(ms.Length > _streamMaxBytes)
                    {
                        double _scale = Math.Sqrt((double)_streamMaxBytes / (double)ms.Length);
                        ms.SetLength(0);
                        Bitmap scaled = ScaleImage(bitmap, _scale);
                        bitmap.Dispose();
                        bitmap = scaled;
                        SaveTemporary(bitmap, ms, 100, _path);
                    }

                    bitmap.Dispose();
                    return ms;
                }
            }
        }

        /// <summary>
        /// The first factor is sqrt(bite_size / stream length). Each pass redraws the original
        /// image at that factor, re-encodes it in its own RawFormat and lowers the factor by a
        /// fixed step, until the input length times the factor is no longer above bite_size. The
        /// bytes of the last pass are returned, or the input's bytes when no pass runs.
        /// </summary>
        public static byte[] ScaleImage_MemoryStream(MemoryStream _stream, int bite_size)
        {
            byte[] _returnByte = _stream.ToArray();
            double _doublescalefactor = Math.Sqrt((double)bite_size / (double)_stream.Length);
            Image _image1 = Image.FromStream(_stream);
            
            while(_stream.Length * _doublescalefactor > bite_size)
            {
                Bitmap resized = new Bitmap(_image1, new Size((int)(_image1.Width * _doublescalefactor), (int)(_image1.Height * _doublescalefactor)));

                using(MemoryStream msTemp = new MemoryStream())
                {
                    resized.Save(msTemp, _image1.RawFormat);
                    _returnByte = msTemp.ToArray();

                    msTemp.Dispose();
                    msTemp.Close();
                }

                resized.Dispose();
                _doublescalefactor -= .05000000074505806;
            }

            _image1.Dispose();
            return _returnByte;
        }


        public static Bitmap ScaleImage(Bitmap image, double scale)
        {
            // Sizes are truncated, so 1001 x 751 at 0.5 becomes 500 x 375; a side truncated to 0
            // makes the Bitmap constructor throw.
            int newWidth = (int)(image.Width * scale);
            int newHeight = (int)(image.Height * scale);

            // 24bpp RGB has no alpha channel, so any transparency is lost; the source DPI is kept.
            Bitmap bmp = new Bitmap(newWidth, newHeight, PixelFormat.Format24bppRgb);

            bmp.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using(Graphics g = Graphics.FromImage(bmp))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                g.DrawImage(image, 0, 0, bmp.Width, bmp.Height);
            }

            return bmp;
        }
        private static void SaveTemporary(Bitmap bmp, MemoryStream ms, int quality, string file_path)
        {
            EncoderParameter spaceSavingParams = new EncoderParameter(Encoder.Quality, (long)quality);

            ImageCodecInfo spaceSavingCodec = GetImageCodecInfo(file_path);

            EncoderParameters encoderParams = new EncoderParameters(1);
            encoderParams.Param[0] = spaceSavingParams;

            bmp.Save(ms, spaceSavingCodec, encoderParams);
        }

        private static ImageCodecInfo GetImageCodecInfo(string file_path)
        {
            System.IO.FileInfo _fileInfo = new System.IO.FileInfo(file_path);

            // The extension is compared in lower case, so .JPG works; an extension not listed,
            // .tif included, gives a null codec.
            switch(_fileInfo.Extension.ToLower())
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

        /// <summary>
        /// Any exception is swallowed; a failure before the read completes, such as a missing or
        /// locked file, returns null.
        /// </summary>
        public static Byte[] File_to_byte_path(string _path)
        {
            Byte[] rawData = null;
            FileStream fs = null;
            
            try
            {
                FileInfo fileInfo = new FileInfo(_path);
                long imageFileLength = fileInfo.Length;
                fs = new FileStream(_path, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);
                
                rawData = br.ReadBytes((int)imageFileLength);

                br.Dispose();
                fs.Dispose();
                
                return rawData;
            }
            catch
            {
                if (fs != null)
                    fs.Dispose();
                return rawData;
            }
        }

        /// <summary>
        /// Copies from the current position to the end in 16 KB chunks; the input stream is left
        /// open for its owner to dispose.
        /// </summary>
        public static Byte[] File_to_byte_stream(System.IO.Stream _stream)
        {
            byte[] buffer = new byte[16 * 1024];
            
            using(MemoryStream ms = new MemoryStream())
            {
                int count;
                while((count = _stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, count);
                }

                return ms.ToArray();
            }
        }

        /// <summary>
        /// Returns the text between the first underscore and the last dot: photo_big_01.png gives
        /// big_01, and photo.png, with no underscore, gives photo. A name with no dot, or whose
        /// last dot comes before its first underscore, makes Substring throw.
        /// </summary>
        public static string get_filename_suffix(string filename)
        {          
            string startName = "_";
            string endName = ".";

            int startIndex = filename.IndexOf(startName) + startName.Length;
            int endIndex = filename.LastIndexOf(endName);

            string desiredString = filename.Substring(startIndex, endIndex - startIndex);
            return desiredString;

        }

        /// <summary>
        /// The encoding of a text file: by its byte order mark, else UTF-8 when the bytes are valid
        /// UTF-8, else Windows-1252 (a file saved as ANSI).
        /// </summary>
        public static System.Text.Encoding DetectEncoding(string path)
        {
            byte[] b = File.ReadAllBytes(path);
            if (b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF) return System.Text.Encoding.UTF8;
            if (b.Length >= 2 && b[0] == 0xFF && b[1] == 0xFE) return System.Text.Encoding.Unicode;
            if (b.Length >= 2 && b[0] == 0xFE && b[1] == 0xFF) return System.Text.Encoding.BigEndianUnicode;
            // With throwOnInvalidBytes set, any invalid UTF-8 sequence throws and selects
            // Windows-1252; plain ASCII text and an empty file pass and are reported as UTF-8.
            try { new System.Text.UTF8Encoding(false, true).GetString(b); return System.Text.Encoding.UTF8; }
            catch (System.Text.DecoderFallbackException) { return System.Text.Encoding.GetEncoding(1252); }
        }
    }
}
