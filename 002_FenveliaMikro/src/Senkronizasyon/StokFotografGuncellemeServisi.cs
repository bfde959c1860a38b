/*
 * Downloads stock pictures from the sync service into a per-firm folder on the device, and skips
 * any picture whose stored time stamp still matches the server's. Baslat stores the device id and
 * picture root, then runs Main. Main checks that the service can be reached and that a mobile
 * licence exists. It then fetches a binary list of file names and times, compares each entry with
 * a small .lmd side file in stoklar/lmd, and downloads only the entries that differ. Progress and
 * errors are reported only through the events, and each event is invoked without a null check, so
 * each needs a subscriber before Baslat is called.
 */
using Fenvelia.Mikro.Database.Sqlite;
using Newtonsoft.Json;
using Fenvelia.Mikro.XamarinForms;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;

namespace Fenvelia.Mikro.Senkronizasyon
{
    /// <summary>
    /// Keeps per-run state in fields: servis_kontrolu, set in Main, supplies the server address,
    /// and uri and response are reused by each HTTP call in turn, so calls on one instance must not
    /// overlap.
    /// </summary>
    public class StokFotografGuncellemeServisi
    {

        #region Delegate
        /// <summary>
        /// Handlers for the events below. The Progress1 set tracks the overall stage. The Progress2
        /// set tracks the list fetch and the per-file downloads through a title, a subtitle holding
        /// the current file name, a maximum and a current value.
        /// </summary>
        public delegate void GuncellemeBasladiHandler(object sender);
        public delegate void GuncellemeBittiHandler(object sender);
        public delegate void HataMesajiGosterHandler(object sender, string hata_mesaji);
        public delegate void Progress1BaslikChangedHandler(object sender, string yeni_baslik);
        public delegate void Progress1MaxChangedHandler(object sender, int maksimum);
        public delegate void Progress1ProgressChangedHandler(object sender, int progress);
        public delegate void Progress2AltBaslikChangedHandler(object sender, string yeni_baslik);
        public delegate void Progress2BaslikChangedHandler(object sender, string yeni_baslik);
        public delegate void Progress2MaxChangedHandler(object sender, int maksimum);
        public delegate void Progress2ProgressChangedHandler(object sender, int progress);
        #endregion

        #region Eventler
        public event GuncellemeBasladiHandler OnGuncellemeBasladi;
        public event GuncellemeBittiHandler OnGuncellemeBitti;
        public event HataMesajiGosterHandler OnHataMesajiGoster;
        public event Progress1BaslikChangedHandler OnProgress1BaslikChanged;
        public event Progress1MaxChangedHandler OnProgress1MaxChanged;
        public event Progress1ProgressChangedHandler OnProgress1ProgressChanged;
        public event Progress2BaslikChangedHandler OnProgress2BaslikChanged;
        public event Progress2AltBaslikChangedHandler OnProgress2AltBaslikChanged;
        public event Progress2MaxChangedHandler OnProgress2MaxChanged;
        public event Progress2ProgressChangedHandler OnProgress2ProgressChanged;
        #endregion

        Interface.IFenveliaPlatformTools _Platformtools;
        readonly System.Text.Encoding enc = Encoding.UTF8;

        Mono.Data.Sqlite.SqliteCommand command;
        Mono.Data.Sqlite.SqliteDataReader reader;

        /// <summary>
        /// Shared by GetStokFotoListV3 and StokFotoCek; each one overwrites it before sending its
        /// own request.
        /// </summary>
        string uri;

        HttpWebResponse response;
        string Response;
        StreamReader loResponseStream;

        string _Android_ID;
        string _PicturePath;
        /// <summary>
        /// Its ServisAdresi is the host used to build every request URL, so the list and download
        /// methods need Main to have set it first.
        /// </summary>
        private ServisKontrolu servis_kontrolu;

        SqliteHelper sqlite_helper;
        /// <summary>
        /// Stores the device id and picture root and creates the helper, then runs the whole update
        /// synchronously on the caller's thread through Main.
        /// </summary>
        public void Baslat(Interface.IFenveliaPlatformTools Platformtools, string DeviceID, string PicturePath)
        {
            _Android_ID = DeviceID;
            _PicturePath = PicturePath;

            this._Platformtools = Platformtools;
            sqlite_helper = new SqliteHelper();

            Main();
        }

        public void Main()
        {

            OnGuncellemeBasladi.Invoke(this);
            OnProgress2BaslikChanged.Invoke(this, AppResource.guncelleme_servis_bilgileri_cekiliyor);
            // Sonuc is read right after construction. An unreachable service and any other result
            // besides ServisCalisiyor get different error messages.
            servis_kontrolu = new ServisKontrolu(1);

            if (servis_kontrolu.Sonuc == Enumler.enum_servis_kontrol_sonuc.ServislereBaglanilamadi)
            {
                OnHataMesajiGoster.Invoke(this, AppResource.guncelleme_internete_baglanilamadi);
                IslemiBitir();
                return;
            }

            OnProgress2BaslikChanged.Invoke(this, AppResource.guncelleme_veritabanina_baglaniyor);
            if (servis_kontrolu.Sonuc != Enumler.enum_servis_kontrol_sonuc.ServisCalisiyor)
            {
                OnHataMesajiGoster.Invoke(this, AppResource.guncelleme_servise_erisilemedi);
                IslemiBitir();
                return;

            }

            OnProgress2BaslikChanged.Invoke(this, AppResource.guncelleme_lisans_bilgisi_kontrol_ediliyor);
            // Licence data is loaded before LisansKontrol tests for the mobile licence; if that
            // test fails, no pictures are fetched.
            Lisans.LisansSqlite.LisansBilgisiCek();
            if (!Lisans.LisansSqlite.LisansKontrol(Lisans.enum_lisans.mobil))
            {
                OnHataMesajiGoster.Invoke(this, AppResource.guncelleme_lisans_hatasi);
                IslemiBitir();
                return;
            }

            OnProgress1MaxChanged.Invoke(this, 1);
            StokFotograflariniGuncelle_Yeni();

            IslemiBitir();
        }

        /// <summary>
        /// Fetches the server list and builds the local folder tree, keeps only entries whose .lmd
        /// time differs or cannot be read, then downloads them one by one. Any exception lands in
        /// the outer catch and ends the stage with no message. That includes a null list from
        /// GetStokFotoListV3 when serverfiles.Rows is read.
        /// </summary>
        private void StokFotograflariniGuncelle_Yeni()
        {
            OnProgress1BaslikChanged.Invoke(this, AppResource.guncelleme_stok_fotograflari_guncelleniyor);
            OnProgress1MaxChanged.Invoke(this, 1);
            OnProgress1ProgressChanged.Invoke(this, 0);

            OnProgress2BaslikChanged.Invoke(this, "");
            OnProgress2AltBaslikChanged.Invoke(this, AppResource.guncelleme_liste_cekiliyor);
            OnProgress2MaxChanged.Invoke(this, 1);
            OnProgress2ProgressChanged.Invoke(this, 1);

            try
            {
                DataTable serverfiles = GetStokFotoList();

                // Builds _PicturePath/Fenvelia/<firm id>/stoklar/lmd one level at a time; pictures
                // go in stoklar and their time stamps in stoklar/lmd.
                if (!Directory.Exists(_PicturePath + "/Fenvelia"))
                {
                    Directory.CreateDirectory(_PicturePath + "/Fenvelia");
                }

                if (!Directory.Exists(_PicturePath + "/Fenvelia/" + AppBase._FirmaID))
                {
                    Directory.CreateDirectory(_PicturePath + "/Fenvelia/" + AppBase._FirmaID);
                }

                if (!Directory.Exists(_PicturePath + "/Fenvelia/" + AppBase._FirmaID + "/stoklar"))
                {
                    Directory.CreateDirectory(_PicturePath + "/Fenvelia/" + AppBase._FirmaID + "/stoklar");
                }

                if (!Directory.Exists(_PicturePath + "/Fenvelia/" + AppBase._FirmaID + "/stoklar/lmd"))
                {
                    Directory.CreateDirectory(_PicturePath + "/Fenvelia/" + AppBase._FirmaID + "/stoklar/lmd");
                }


                // Same two columns as the server list: the file name and the server time.
                DataTable downloadList = new DataTable("files");
                downloadList.Columns.Add("filename", typeof(string));
                downloadList.Columns.Add("tarih", typeof(DateTime));

                foreach (DataRow dataRow in serverfiles.Rows)
                {
                    // Stays true, so the file is downloaded, unless a readable .lmd file shows the
                    // same time.
                    bool tekrar = true;
                    string filename = _PicturePath + "/Fenvelia/" + AppBase._FirmaID + "/stoklar/" + (string)dataRow[0];
                    string filename_lmd = _PicturePath + "/Fenvelia/" + AppBase._FirmaID + "/stoklar/lmd/" + (string)dataRow[0];

                    // Skips names that resolve outside the target folders; for example, a name of
                    // ../a.jpg would land beside stoklar rather than inside it.
                    if (!KlasorIcinde(_PicturePath + "/Fenvelia/" + AppBase._FirmaID + "/stoklar/", filename)
                        || !KlasorIcinde(_PicturePath + "/Fenvelia/" + AppBase._FirmaID + "/stoklar/lmd/", filename_lmd))
                        continue;

                    try
                    {
                        // A missing .lmd file leaves tekrar true. An empty or unparsable one makes
                        // ReadLine or Parse throw into the empty catch, which also leaves tekrar
                        // true, so the picture is fetched again.
                        if (File.Exists(filename_lmd + ".lmd"))
                        {
                            StreamReader sr = new StreamReader(filename_lmd + ".lmd");
                            string line = sr.ReadLine();
                            DateTime datetime1 = (DateTime)dataRow[1];
                            DateTime datetime2 = DateTime.Parse(line);

                            // Only hour, minute and second are compared: a server time of 14:05:09
                            // matches a stored 14:05:09 from any date, while 14:05:10 does not.
                            // The stored text comes from DateTime.ToString and is read back with
                            // DateTime.Parse, both using the current culture.
                            if (datetime1.Second == datetime2.Second
                                 && datetime1.Minute == datetime2.Minute
                                 && datetime1.Hour == datetime2.Hour
                                 )
                                tekrar = false;
                            sr.Close();
                        }
                    }
                    catch { }

                    if (tekrar)
                        downloadList.Rows.Add(new object[] { (string)dataRow[0], (DateTime)dataRow[1] });
                }
                OnProgress2BaslikChanged.Invoke(this, AppResource.guncelleme_stok_fotograflari_guncelleniyor);
                // The second bar's maximum is the number of files to fetch. Because count starts
                // at 1, after the last of 3 files the reported value is 3, equal to the maximum.
                OnProgress2MaxChanged.Invoke(this, downloadList.Rows.Count);
                OnProgress2AltBaslikChanged.Invoke(this, "");

                int count = 1;
                foreach (DataRow dataRow in downloadList.Rows)
                {
                    OnProgress2AltBaslikChanged.Invoke(this, (string)dataRow[0]);
                    // Failed requests return quietly inside StokFotoCek, so the count still
                    // advances for them.
                    StokFotoCek((string)dataRow[0], (DateTime)dataRow[1]);
                    OnProgress2ProgressChanged.Invoke(this, count);
                    count++;
                }


            }
            catch
            {
            }

        }
        /// <summary>
        /// Returns true only when the fully resolved dosya starts with klasor, resolved and ending
        /// in exactly one separator. The added separator keeps a sibling folder such as stoklar2
        /// from matching stoklar. Any exception from GetFullPath gives false.
        /// </summary>
        private static bool KlasorIcinde(string klasor, string dosya)
        {
            try
            {
                string tamKlasor = Path.GetFullPath(klasor).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string tamDosya = Path.GetFullPath(dosya);
                return tamDosya.StartsWith(tamKlasor, StringComparison.Ordinal);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Downloads one picture over HTTP and writes its server time to the .lmd file only after
        /// the picture is saved, so a picture without a fresh .lmd is fetched again on the next
        /// run.
        /// </summary>
        private void StokFotoCek(string filename, DateTime LastWriteTime)
        {
            // Repeats the containment check so this method keeps the same path rule when it is
            // called on its own.
            if (!KlasorIcinde(_PicturePath + "/Fenvelia/" + AppBase._FirmaID + "/stoklar/", _PicturePath + "/Fenvelia/" + AppBase._FirmaID + "/stoklar/" + filename)
                || !KlasorIcinde(_PicturePath + "/Fenvelia/" + AppBase._FirmaID + "/stoklar/lmd/", _PicturePath + "/Fenvelia/" + AppBase._FirmaID + "/stoklar/lmd/" + filename))
            {
                return;
            }

            uri = "http://" + servis_kontrolu.ServisAdresi +
            "/GetStokFoto/" + AppBase._FirmaID + "/" + filename;
            try
            {
                // A thrown request, a null response or a non-OK status all return without saving
                // anything, leaving the old picture and its .lmd as they were.
                response = Fenvelia.Mikro.Utility.HttpWebUtility
                    .GetWebResponseGet(uri,
                                    true,
                                    "gzip, deflate",
                                    120000,
                                    120000);
            }
            catch
            {
                return;
            }

            if (response == null)
            {
                return;
            }

            if (response.StatusCode != HttpStatusCode.OK)
            {
                try
                {
                    response.Close();
                    response.Dispose();
                }
                catch { }

                return;
            }

            string fileToSave = _PicturePath + "/Fenvelia/" + AppBase._FirmaID + "/stoklar/" + filename;
            string fileToSave_lmd = _PicturePath + "/Fenvelia/" + AppBase._FirmaID + "/stoklar/lmd/" + filename;

            // The old picture is deleted before the copy. Exceptions from here through CopyTo are
            // not caught in this method; they reach the outer catch in
            // StokFotograflariniGuncelle_Yeni and stop the remaining downloads.
            if (File.Exists(fileToSave))
                File.Delete(fileToSave);

            using (FileStream fs = File.Create(fileToSave)) //create and open the file to save
            {
                response.GetResponseStream().CopyTo(fs); // the stream with content that will be transfered to the file
            }

            try
            {
                response.Close();
                response.Dispose();
            }
            catch { }

            try
            {

                // The .lmd file is replaced rather than appended to, so it holds a single line,
                // which the next run reads with ReadLine.
                if (File.Exists(fileToSave_lmd + ".lmd"))
                    File.Delete(fileToSave_lmd + ".lmd");

                using (StreamWriter sw = new StreamWriter(fileToSave_lmd + ".lmd", true))
                {
                    sw.WriteLine(LastWriteTime.ToString());
                }
            }
            catch { }

        }

        private DataTable GetStokFotoList()
        {
            return GetStokFotoListV3();
        }

        /// <summary>
        /// Reads the list response as binary: an Int32 count, then for each entry a BinaryReader
        /// length-prefixed string for the name and an Int64 that becomes DateTime ticks. Returns
        /// null on a failed request, a null response or a non-OK status.
        /// </summary>
        private DataTable GetStokFotoListV3()
        {
            DataTable files = new DataTable("files");
            files.Columns.Add("filename", typeof(string));
            files.Columns.Add("tarih", typeof(DateTime));

            uri = "http://" + servis_kontrolu.ServisAdresi +
            "/GetStokFotoListV3/" + AppBase._FirmaID;
            try
            {
                response = Fenvelia.Mikro.Utility.HttpWebUtility
                    .GetWebResponseGet(uri,
                                    true,
                                    "gzip, deflate",
                                    60000,
                                    60000);
            }
            catch
            {
                return null;
            }

            if (response == null)
            {
                return null;
            }

            if (response.StatusCode != HttpStatusCode.OK)
            {
                try
                {
                    response.Close();
                    response.Dispose();
                }
                catch { }

                return null;
            }

            Stream m_ms = new MemoryStream();
            response.GetResponseStream().CopyTo(m_ms); // the stream with content that will be transfered to the memory

            // Rewinds the buffered body so that reading starts at the count.
            m_ms.Position = 0;

            BinaryReader reader = new BinaryReader(m_ms);

            int Count = reader.ReadInt32();

            // If the body ends early or is malformed, the rows read so far are kept and the rest
            // are dropped. A body shorter than four bytes throws at ReadInt32 above, outside this
            // try, and that exception reaches the caller.
            try
            {
                for (int i = 0; i < Count; i++)
                {
                    files.Rows.Add(new object[] { reader.ReadString(), new DateTime(reader.ReadInt64()) });
                }
            }
            catch { }

            try
            {
                response.Close();
                response.Dispose();
            }
            catch { }

            return files;
        }

        /// <summary>
        /// Clears the command and reader fields and raises OnGuncellemeBitti; Main calls it on each
        /// of its return paths.
        /// </summary>
        private void IslemiBitir()
        {
            try
            {
                command = null;
                reader = null;
            }
            catch { }

            OnGuncellemeBitti.Invoke(this);
        }
    }
}
