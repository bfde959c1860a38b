// Stand-in for Android.Provider.Settings: the phone's secure settings; ANDROID_ID is made once at first use and kept, as Android does.
using System;
using System.IO;

namespace Android.Provider
{
    public static partial class Settings
    {
        public static partial class Secure
        {
            public const string AndroidId = "android_id";

            /// <summary>
            /// The resolver argument is ignored: each value is a file named settings_secure_ plus
            /// the name in the data folder, where Android asks the settings provider through the
            /// resolver.
            /// </summary>
            public static string GetString(Android.Content.ContentResolver resolver, string name)
            {
                string file = Path.Combine(Android.OS.Environment.DataDirectory.AbsolutePath, "settings_secure_" + name);
                lock (typeof(Secure))
                {
                    if (File.Exists(file)) return File.ReadAllText(file).Trim();
                    if (name != AndroidId) return null;
                    var bytes = new byte[8];
                    System.Security.Cryptography.RandomNumberGenerator.Fill(bytes);
                    string id = Convert.ToHexString(bytes).ToLowerInvariant();
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.WriteAllText(file, id);
                    return id;
                }
            }
        }
    }
}
