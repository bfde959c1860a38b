/*
 * Android implementation of IFenveliaPlatformTools, giving shared code file and folder helpers,
 * storage paths, the device ID, a network check, MD5 and Triple DES text transforms, a
 * remembered-credentials file, GZip plus NRBF byte-array decoding and the screen DPI. The methods
 * share no instance state and can be called in any order. GetKullaniciAdiSifre and
 * SetKullaniciAdiSifre both use the path from AppBase.GetKullaniciAdiSifreHatirlatma, so the line
 * order one writes is the order the other reads. EncryptText and DecryptText only round-trip when
 * given the same key and useHashing flag.
 */
namespace Fenvelia.Mikro.Platform {
    using System;
    using System.IO;
    using System.IO.Compression;
    using System.Security.Cryptography;
    using System.Text;
    using Android.App;
    using Android.Content;
    using Android.Net;
    using Android.OS;
    using Android.Provider;
    using Mono.Data.Sqlite;
    using Fenvelia.Mikro.Interface;
    using Fenvelia.Mikro.XamarinForms;
    using System.Collections.Generic;
    using System.Web;
    using System.Formats.Nrbf;
    using Xamarin.Essentials;

    public class FenveliaPlatformTools : IFenveliaPlatformTools {
        /// <summary>
        /// Creates an empty SQLite database file. Any exception is swallowed, so the caller gets no
        /// signal of failure and must check with Exists.
        /// </summary>
        public void CreateDb(string filename) {
            try {
                SqliteConnection.CreateFile(filename);
            }
            catch {

            }
        }
        /// <summary>
        /// Returns false only when File.Delete throws. File.Delete does not throw for a missing
        /// file, so deleting a nonexistent file returns true.
        /// </summary>
        public bool Delete(string filename) {
            try {
                File.Delete(filename);
                return true;
            }
            catch {
                return false;
            }
        }
        public bool Exists(string filename) {
            return File.Exists(filename);
        }
        public bool DirectoryExists(string directoryname)
        {
            return System.IO.Directory.Exists(directoryname);
        }
        public void DirectoryCreate(string directoryname)
        {
            System.IO.Directory.CreateDirectory(directoryname);
        }
        /// <summary>
        /// Resolves a name against the Personal folder, the same root GetPath returns; for example
        /// "a.db" becomes "&lt;Personal&gt;/a.db". Path.Combine returns filename unchanged if it is
        /// already rooted.
        /// </summary>
        public string GetFileNameWithPath(string filename) {
            return System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), filename);
        }
        public string GetFiyatEtiketiFileNameWithPath(string firmaid, string filename)
        {
            // Builds the path by string concatenation under the public external folder
            // "Fenvelia/FiyatEtiketi/<firmaid>". The folder is not created here. If the directory
            // lookup yields null, the result is just "/" followed by filename.
            return Android.OS.Environment.GetExternalStoragePublicDirectory("Fenvelia/FiyatEtiketi/" + firmaid)?.ToString()  + "/"+ filename;
        }
        /// <summary>
        /// Reads the platform's Settings.Secure AndroidId value through the application context's
        /// ContentResolver.
        /// </summary>
        public string GetDeviceID() {
            return Android.Provider.Settings.Secure.GetString(Android.App.Application.Context.ContentResolver, Android.Provider.Settings.Secure.AndroidId);
        }
        public string GetPath() {
            return System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
        }
        public string GetPicturePath() {
            return Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures).AbsolutePath;
        }
        public void FileShare(string title, string message, string filePath, string Format) {
            Intent sendIntent = new Intent();
            sendIntent.SetAction(Android.Content.Intent.ActionView);
            sendIntent.AddFlags(ActivityFlags.GrantReadUriPermission);
            Android.Net.Uri TempUri = Android.Net.Uri.FromFile(new Java.IO.File(filePath));
            // Maps the format to a MIME type. "xls" and "csv" share the Excel type, and any other
            // format leaves the intent without data or type.
            switch (Format)
            {
                case "pdf":
                    sendIntent.SetDataAndType(TempUri, "application/pdf");
                    break;
                case "xls":
                    sendIntent.SetDataAndType(TempUri, "application/vnd.ms-excel");
                    break;            
                case "jpg":
                    sendIntent.SetDataAndType(TempUri, "image/jpg");
                    break;
                case "csv":
                    sendIntent.SetDataAndType(TempUri, "application/vnd.ms-excel");
                    break;
            }
            
            // Opens the file by its path through the Xamarin.Essentials Launcher. The returned
            // task is not awaited, so the method returns before the viewer starts.
            Xamarin.Essentials.Launcher.OpenAsync(new OpenFileRequest
            {
                File = new ReadOnlyFile(filePath)

            });

        }
        public string GetDownloadPath() {
            return Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDownloads).AbsolutePath;
        }
        /// <summary>
        /// The Wi-Fi check runs first. Because || short-circuits, the mobile interface is only
        /// queried when Wi-Fi is not connected.
        /// </summary>
        public bool NetworkKontrol() {
          if(checkForNetwork(false)== true || checkForNetwork(true)== true)
          {// any network (wifi, sim...) 
            return true;
          }
          return false;
        }
        /// <summary>
        /// Queries Mobile when mobile is true and Wifi otherwise. It returns true only when that
        /// interface exists and reports IsConnected.
        /// </summary>
        public bool checkForNetwork(bool mobile)
        {
          ConnectivityManager connectivityManager = (ConnectivityManager)Android.App.Application.Context.GetSystemService(Context.ConnectivityService);
          // this object get the network state of the requested network interface (wifi, sim) 
          NetworkInfo netInfo = connectivityManager.GetNetworkInfo(mobile? ConnectivityType.Mobile:ConnectivityType.Wifi);
          if (netInfo != null)
          {
            if (netInfo.IsConnected)
            { 
                return true;
            }
            else
            { // network established but currently it's disconnected
                return false;
            }
          } else // there is not such kind of network interface on device
         return false;
        }

        /// <summary>
        /// Hashes the UTF-8 bytes into a 16-byte MD5 digest and Base64-encodes it. The result is
        /// always 24 characters ending in "==".
        /// </summary>
        public string MakeMD5(string metin)
        {
            byte[] metinBaytlari = System.Text.Encoding.UTF8.GetBytes(metin);
            System.Security.Cryptography.MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] metinOzetBaytlari = md5.ComputeHash(metinBaytlari);
            return Convert.ToBase64String(metinOzetBaytlari);

        }
        /// <summary>
        /// Always returns exactly two entries: the first and second lines of the file, or "-" for
        /// both when the file is missing. ReadLine yields null past the end, so a short file gives
        /// null entries.
        /// </summary>
        public List<string> GetKullaniciAdiSifre()
        {
            string s = "-", s2 = "-";
                    if (System.IO.File.Exists(AppBase.GetKullaniciAdiSifreHatirlatma()))
                {
                    System.IO.StreamReader sr = new System.IO.StreamReader(AppBase.GetKullaniciAdiSifreHatirlatma());
                    s = sr.ReadLine();
                    s2 = sr.ReadLine();
                    sr.Close();
                    sr.Dispose();
                }
                List<string> retval = new List<string>();
                retval.Add(s);
                retval.Add(s2);
                return retval;
        }
        /// <summary>
        /// Overwrites the file with two lines, the user name then the password, each replaced by
        /// "-" when not remembered. That is the order GetKullaniciAdiSifre reads them back. Write
        /// failures are silently ignored.
        /// </summary>
        public void SetKullaniciAdiSifre(bool HatirlaKullaniciAdi,string KullaniciAdi, bool HatirlaSifre, string Sifre)
        {
            try
            {
                System.IO.TextWriter tw = new System.IO.StreamWriter(AppBase.GetKullaniciAdiSifreHatirlatma());
                if (HatirlaKullaniciAdi)
                {
                    tw.WriteLine(KullaniciAdi);
                }
                else
                {
                    tw.WriteLine("-");
                }
                if (HatirlaSifre)
                {
                    tw.WriteLine(Sifre);
                }
                else
                {
                    tw.WriteLine("-");
                }
                tw.Close();
                tw.Dispose();
                tw = null;
            }
            catch 
            {
                
                
            }
        }
        /// <summary>
        /// With useHashing, the 16-byte MD5 digest of the key becomes the Triple DES key. Otherwise
        /// the raw UTF-8 key bytes are used and must be 16 or 24 bytes long, or the Key setter
        /// throws. PKCS7 pads to whole 8-byte blocks, so a 5-byte input gives 8 cipher bytes (12
        /// Base64 characters) and an 8-byte input gives 16 bytes.
        /// </summary>
        public string EncryptText(string key, string toEncrypt, bool useHashing)
        {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(toEncrypt);

            byte[] keyArray;
            if (useHashing)
            {
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(key));
                hashmd5.Clear();
            }
            else
              keyArray = System.Text.Encoding.UTF8.GetBytes(key);

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = keyArray;
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = tdes.CreateEncryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(bytes, 0, bytes.Length);

            tdes.Clear();
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }
        /// <summary>
        /// Reverses EncryptText with the same key derivation and cipher settings. A wrong key or
        /// flag usually fails the padding check and throws, and non-Base64 input throws
        /// FormatException before any decryption.
        /// </summary>
        public string DecryptText(string key, string EncryptedText, bool useHashing)
        {
            byte[] bytes;
            byte[] keyArray;
            byte[] encryptArray = Convert.FromBase64String(EncryptedText);

            if (useHashing)
            {
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(key));
                hashmd5.Clear();
            }
            else
                keyArray = System.Text.Encoding.UTF8.GetBytes(key);

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = keyArray;
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = tdes.CreateDecryptor();
            bytes = cTransform.TransformFinalBlock(encryptArray, 0, encryptArray.Length);

            tdes.Clear();
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        public string UrlEncode(string value)
        {
            return HttpUtility.UrlEncode(value);
        }
        /// <summary>
        /// Returns null for an empty array and throws on a null one. Otherwise it inflates the
        /// whole GZip payload into memory and decodes it as an NRBF stream. The cast requires the
        /// root record to be a single-dimensional byte array, and any other root type throws
        /// InvalidCastException. The result is that byte[] boxed as object.
        /// </summary>
        public object ToObjectGZip(byte[] byteArray)
        {
            if (byteArray.Length == 0) return null;
            using (var memStreamIn = new MemoryStream(byteArray))
            {
                using (GZipStream gzip = new GZipStream(memStreamIn, System.IO.Compression.CompressionMode.Decompress))
                using (var memStreamOut = new MemoryStream())
                {
                    gzip.CopyTo(memStreamOut);
                    memStreamIn.Close();
                    gzip.Close();

                    // Rewinds the buffer after CopyTo leaves it at the end, so the decoder reads
                    // from the first byte.
                    memStreamOut.Position = 0;
                    return ((SZArrayRecord<byte>)NrbfDecoder.Decode(memStreamOut)).GetArray();
                }
            }
        }
        /// <summary>
        /// Casts the DensityDpi enum to its numeric dots-per-inch value, for example 160 on a
        /// medium-density screen.
        /// </summary>
        public int GetDisplayDpi()
        {
            return (int)Android.App.Application.Context.Resources.DisplayMetrics.DensityDpi;
        }
    }
}
