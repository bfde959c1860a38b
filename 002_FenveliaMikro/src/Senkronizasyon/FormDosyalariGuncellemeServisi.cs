/*
 * Baslat keeps the base path and a ServisKontrolu that requires version 1, both read later by
 * FormDosyalariniGuncelle and the download calls, and it raises OnGuncellemeBitti after every
 * branch of the check. Only a running service leads on to the update. The update fetches the form
 * list through FormDosyasiListesi, picks the files to fetch, then downloads them one by one
 * through Indir while reporting progress. Indir turns every failure, including a non-OK answer,
 * into null. A failed list therefore stops the update with a message, while a failed file is left
 * for the next run.
 */
using Fenvelia.Mikro.XamarinForms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace Fenvelia.Mikro.Senkronizasyon
{
    /// <summary>
    /// Brings the company's print form files onto the device: checks that the company service can
    /// be used, asks it for its form list (GetFormDosyasiListV3: an Int32 count, then per file its
    /// name and its last write time as Int64 ticks, as the stock photo list) and downloads every
    /// form that is new or whose time differs (GetFormDosyasi) into PATH/Fenvelia/FIRMA/formlar.
    /// A downloaded file takes the server's time, which is what the next run compares. Every
    /// handler must be subscribed before Baslat: the events are raised with Invoke.
    /// </summary>
    public class FormDosyalariGuncellemeServisi
    {
        #region Delegate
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

        string _Path;
        ServisKontrolu servis_kontrolu;

        public void Baslat(Interface.IFenveliaPlatformTools Platformtools, string DeviceID, string Path)
        {
            _Path = Path;
            OnGuncellemeBasladi.Invoke(this);
            OnProgress2BaslikChanged.Invoke(this, AppResource.guncelleme_servis_bilgileri_cekiliyor);
            // Version 1 is the lowest service version this update accepts; an older service ends
            // in the "service needs updating" message.
            servis_kontrolu = new ServisKontrolu(1);
            switch (servis_kontrolu.Sonuc)
            {
                case Enumler.enum_servis_kontrol_sonuc.ServisCalisiyor:
                    FormDosyalariniGuncelle();
                    break;
                case Enumler.enum_servis_kontrol_sonuc.AgBaglantisiYok:
                    OnHataMesajiGoster.Invoke(this, AppResource.guncelleme_internete_baglanilamadi);
                    break;
                case Enumler.enum_servis_kontrol_sonuc.ServisVersiyonuEski:
                    OnHataMesajiGoster.Invoke(this, AppResource.guncelleme_servis_guncelleme_gerekmekte);
                    break;
                default:
                    OnHataMesajiGoster.Invoke(this, AppResource.guncelleme_servise_erisilemedi);
                    break;
            }
            OnGuncellemeBitti.Invoke(this);
        }

        void FormDosyalariniGuncelle()
        {
            // The first bar counts a single step, the whole form update, and that step is
            // completed at the end of this method.
            OnProgress1MaxChanged.Invoke(this, 1);
            OnProgress1ProgressChanged.Invoke(this, 0);
            OnProgress2AltBaslikChanged.Invoke(this, AppResource.guncelleme_liste_cekiliyor);

            List<(string ad, DateTime tarih)> liste = FormDosyasiListesi();
            // Null means the list call itself failed. An empty list, meaning zero forms, goes on
            // and downloads nothing.
            if (liste == null)
            {
                OnHataMesajiGoster.Invoke(this, AppResource.guncelleme_servise_erisilemedi);
                return;
            }

            string klasor = Path.Combine(_Path, "Fenvelia", AppBase._FirmaID, "formlar");
            Directory.CreateDirectory(klasor);
            // The trailing separator makes the prefix test below match only paths inside the
            // folder; without it, a sibling folder such as formlar2 would pass. For example, a
            // name of ../x resolves next to formlar and fails the test.
            string tam_klasor = Path.GetFullPath(klasor) + Path.DirectorySeparatorChar;

            List<(string ad, DateTime tarih, string dosya)> indirilecekler = new List<(string, DateTime, string)>();
            foreach (var form in liste)
            {
                string dosya = Path.GetFullPath(Path.Combine(klasor, form.ad));
                // Names come from the server; one that would land outside the forms folder is skipped.
                if (!dosya.StartsWith(tam_klasor, StringComparison.Ordinal))
                    continue;
                // Times are compared for exact equality, so a server time that is older, as well
                // as newer, brings the file down again. A missing local file is always fetched.
                if (File.Exists(dosya) && File.GetLastWriteTime(dosya) == form.tarih)
                    continue;
                indirilecekler.Add((form.ad, form.tarih, dosya));
            }

            OnProgress2MaxChanged.Invoke(this, indirilecekler.Count);
            // Progress is reported after each file, counting from 1 up to the number of files to
            // download.
            int sayac = 1;
            foreach (var form in indirilecekler)
            {
                OnProgress2AltBaslikChanged.Invoke(this, form.ad);
                // The name is escaped so that spaces or slashes in it stay inside one path
                // segment.
                byte[] icerik = Indir("http://" + servis_kontrolu.ServisAdresi + "/GetFormDosyasi/" + AppBase._FirmaID + "/" + Uri.EscapeDataString(form.ad));
                // A failed download leaves any existing file untouched and shows no message. Its
                // time still differs from the server's, so the next run tries it again.
                if (icerik != null)
                {
                    File.WriteAllBytes(form.dosya, icerik);
                    // The time is set after writing because WriteAllBytes gives the file the
                    // current time. The server's time is the value the skip test compares on the
                    // next run.
                    File.SetLastWriteTime(form.dosya, form.tarih);
                }
                OnProgress2ProgressChanged.Invoke(this, sayac);
                sayac++;
            }
            OnProgress1ProgressChanged.Invoke(this, 1);
        }

        List<(string ad, DateTime tarih)> FormDosyasiListesi()
        {
            byte[] data = Indir("http://" + servis_kontrolu.ServisAdresi + "/GetFormDosyasiListV3/" + AppBase._FirmaID);
            if (data == null)
                return null;
            List<(string, DateTime)> liste = new List<(string, DateTime)>();
            // The answer is an Int32 count followed by that many name and Int64-ticks pairs. A
            // short or malformed answer ends reading quietly: the pairs read before the failure
            // are kept, and the update goes on with them.
            try
            {
                using (BinaryReader reader = new BinaryReader(new MemoryStream(data)))
                {
                    int adet = reader.ReadInt32();
                    for (int i = 0; i < adet; i++)
                        liste.Add((reader.ReadString(), new DateTime(reader.ReadInt64())));
                }
            }
            catch { }
            return liste;
        }

        static byte[] Indir(string uri)
        {
            try
            {
                // Both timeouts are 120000 ms, and the response is disposed whichever way control
                // leaves the block.
                using (HttpWebResponse response = HttpWebUtility.GetWebResponseGet(uri, true, "gzip, deflate", 120000, 120000))
                {
                    // No response, or any status other than OK, counts as a failed download.
                    if (response == null || response.StatusCode != HttpStatusCode.OK)
                        return null;
                    using (MemoryStream ms = new MemoryStream())
                    {
                        response.GetResponseStream().CopyTo(ms);
                        return ms.ToArray();
                    }
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
