// Stand-in for Xamarin.Forms.Platform.Android's isolated storage: the app's own files folder (Xamarin.Forms keeps its caches there).
using System;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    internal class IsolatedStorage : IIsolatedStorageFile
    {
        static string Full(string path) { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".isolated", path); }

        public Task CreateDirectoryAsync(string path) { Directory.CreateDirectory(Full(path)); return Task.CompletedTask; }
        public Task<bool> GetDirectoryExistsAsync(string path) { return Task.FromResult(Directory.Exists(Full(path))); }
        public Task<bool> GetFileExistsAsync(string path) { return Task.FromResult(File.Exists(Full(path))); }
        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) { return Task.FromResult(new DateTimeOffset(File.GetLastWriteTime(Full(path)))); }
        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) { return OpenFileAsync(path, mode, access, FileShare.Read); }
        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share)
        {
            // This stub creates missing parent folders; the real isolated store throws when the
            // folder is not there.
            Directory.CreateDirectory(Path.GetDirectoryName(Full(path)));
            return Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
        }
    }
}
