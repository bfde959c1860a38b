// Stand-in for Xamarin.Essentials.FileBase: a file on the phone with its content type.
using System.IO;

namespace Xamarin.Essentials
{
    public partial class FileBase
    {
        /// <summary>
        /// This stub takes the content type from this fixed extension table, not from Android's
        /// MIME type map as Xamarin.Essentials does.
        /// </summary>
        internal FileBase(string fullPath)
        {
            FullPath = fullPath;
            string extension = Path.GetExtension(fullPath).TrimStart('.').ToLowerInvariant();
            switch (extension)
            {
                case "pdf": ContentType = "application/pdf"; break;
                case "xls": case "csv": ContentType = "application/vnd.ms-excel"; break;
                case "xlsx": ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet"; break;
                case "jpg": case "jpeg": ContentType = "image/jpeg"; break;
                case "png": ContentType = "image/png"; break;
                case "txt": ContentType = "text/plain"; break;
                default: ContentType = "application/octet-stream"; break;
            }
        }

        public string FullPath { get; }
        public string ContentType { get; set; }
    }
}
