/*
 * String helpers. Left cuts text to at most a given length, the Base64 pair round-trips text
 * through UTF-8, and FileHelper writes decoded Base64 bytes to a file.
 */
using System;
using System.IO;
using System.Text;

namespace OnDoc.Helper
{
    public static class Strings
    {
        public static string Left(string value, int length)
        {
            // Left("Dokument", 3) gives "Dok". A shorter value comes back unchanged.
            return value.Length <= length ? value : value.Substring(0, length);
        }

        public static string Base64Encode(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        public static string Base64Decode(string base64)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(base64));
        }
    }

    public class FileHelper
    {
        public void SaveBase64ToFile(string base64, string filename)
        {
            // An existing file of that name is overwritten.
            File.WriteAllBytes(filename, Convert.FromBase64String(base64));
        }
    }
}
