using System.IO;

namespace ToolLib
{
    /// <summary>
    /// File contents as bytes (pictures and documents stored in the database).
    /// </summary>
    public static class StreamFunctions
    {
        public static byte[] ReadFileIntoByte(string fileName)
        {
            return File.ReadAllBytes(fileName);
        }
    }
}
