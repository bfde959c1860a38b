/*
 * Baslat runs the service and licence checks; either one, on failure, shows a message and ends the
 * run at once. It then hands the chosen steps to Adimlar, which runs them in a fixed order:
 * documents, then tables, then the parameter table and the reload. Baslat sets _Platformtools and
 * servis_kontrolu, which SifreliSifre and every service call read later, so the other methods
 * depend on Baslat having run first. TablolariGuncelle asks for all table structures in one call
 * and then for each table's rows. SatirlariYaz swaps a table's rows inside one transaction. Events
 * are raised with ?.Invoke, so an event with no subscriber is skipped.
 */
using Fenvelia.Mikro.Database.Sqlite;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.ParametreTanimlari;
using Fenvelia.Mikro.RestServisleri;
using Fenvelia.Mikro.TablolarV16;
using Fenvelia.Mikro.XamarinForms;
using Mono.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Fenvelia.Mikro.Senkronizasyon
{
    /// <summary>
    /// The update run of the main page: checks the company service and the licence, then, as
    /// asked, sends the documents waiting on the device (EvrakGonderV2), brings the company's
    /// tables onto the device (each table of TabloHelperV16, or the one table given: its
    /// structure, then its rows for the device's columns, replacing the rows there) and reloads the
    /// user's parameters from the synced _FENVELIA_PARAMETRELER. A table the user's
    /// "SenkronizeEt_TABLE" parameter turns off is made when missing, for the pages that read
    /// it, but not filled; the device's own visit records
    /// (_ZIYARET_HAREKETLERI) are never overwritten. OnGuncellemeBitti always ends the run; its
    /// flag is true when the licence check refused.
    /// </summary>
    public class GuncellemeServisi
    {
        #region Delegate
        public delegate void GuncellemeBasladiHandler(object sender);
        public delegate void GuncellemeBittiHandler(object sender, bool LisansHatasi);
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
        ServisKontrolu servis_kontrolu;
        /// <summary>
        /// This is the client for the table structure and row calls; each call passes the address
        /// that the service check found.
        /// </summary>
        readonly IServerFenveliaRestService _rest = new ServerFenveliaRestService();
        /// <summary>
        /// This timeout is handed to every table structure and row call.
        /// </summary>
        static readonly TimeSpan Zamanasimi = TimeSpan.FromMinutes(5);

        public void Baslat(Interface.IFenveliaPlatformTools Platformtools, bool EvrakGonder, bool SenkronizeEt, bool ParametreGuncelle, string DeviceID, string PicturePath, object GuncellenecekTablo, double Enlem, double Boylam)
        {
            _Platformtools = Platformtools;
            OnGuncellemeBasladi?.Invoke(this);

            OnProgress2BaslikChanged?.Invoke(this, AppResource.guncelleme_servis_bilgileri_cekiliyor);
            servis_kontrolu = new ServisKontrolu(1);
            if (servis_kontrolu.Sonuc != Enumler.enum_servis_kontrol_sonuc.ServisCalisiyor)
            {
                OnHataMesajiGoster?.Invoke(this, servis_kontrolu.Sonuc == Enumler.enum_servis_kontrol_sonuc.AgBaglantisiYok ? AppResource.guncelleme_internete_baglanilamadi
                    : servis_kontrolu.Sonuc == Enumler.enum_servis_kontrol_sonuc.ServisVersiyonuEski ? AppResource.guncelleme_servis_guncelleme_gerekmekte
                    : AppResource.guncelleme_servise_erisilemedi);
                // The flag is false here; only a refused licence sets it to true.
                OnGuncellemeBitti?.Invoke(this, false);
                return;
            }

            OnProgress2BaslikChanged?.Invoke(this, AppResource.guncelleme_lisans_bilgisi_kontrol_ediliyor);
            // The licence data is refreshed before it is checked.
            Lisans.LisansSqlite.LisansBilgisiCek();
            if (!Lisans.LisansSqlite.LisansKontrol(Lisans.enum_lisans.Mobil_Plasiyer))
            {
                OnHataMesajiGoster?.Invoke(this, AppResource.guncelleme_lisans_hatasi);
                OnGuncellemeBitti?.Invoke(this, true);
                return;
            }

            Adimlar(EvrakGonder, SenkronizeEt, ParametreGuncelle, GuncellenecekTablo);
        }

        /// <summary>The steps asked for, once the service and the licence have been checked.</summary>
        void Adimlar(bool EvrakGonder, bool SenkronizeEt, bool ParametreGuncelle, object GuncellenecekTablo)
        {
            int adim = 0;
            // The first bar's maximum is the number of steps asked for. For example, documents and
            // parameters but no tables gives 2, and each finished step moves the bar by one.
            OnProgress1MaxChanged?.Invoke(this, (EvrakGonder ? 1 : 0) + (SenkronizeEt ? 1 : 0) + (ParametreGuncelle ? 1 : 0));
            OnProgress1ProgressChanged?.Invoke(this, 0);
            // Any exception stops the remaining steps. Steps already done stay done, the message
            // is shown, and the run still ends normally with a false flag.
            try
            {
                if (EvrakGonder)
                {
                    EvraklariGonder();
                    OnProgress1ProgressChanged?.Invoke(this, ++adim);
                }
                if (SenkronizeEt)
                {
                    OnProgress1BaslikChanged?.Invoke(this, AppResource.guncelleme_bilgiler_guncelleniyor);
                    // A single table given by the caller is updated as it is, even one that the
                    // filter below would drop or that the user's parameter turns off. Otherwise
                    // the visit records and the parameter table are left out; the parameter table
                    // is synced in its own step.
                    List<TabloV16> tablolar = GuncellenecekTablo is TabloV16 tek
                        ? new List<TabloV16> { tek }
                        : TabloHelperV16.GetTumTablolar().Where(t => t.TabloAdi != "_ZIYARET_HAREKETLERI" && t.TabloAdi != "_FENVELIA_PARAMETRELER" && Guncellenecek(t)).ToList();
                    // Turned-off tables are made only when missing, never filled, and only during
                    // a full sync.
                    if (!(GuncellenecekTablo is TabloV16))
                        foreach (TabloV16 kapali in TabloHelperV16.GetTumTablolar().Where(t => !Guncellenecek(t)))
                            kapali.TabloOlustur(AppBase.GetDbConnectionSync());
                    TablolariGuncelle(tablolar);
                    OnProgress1ProgressChanged?.Invoke(this, ++adim);
                }
                if (ParametreGuncelle)
                {
                    // This runs after the table sync, so this run's choice of tables used the
                    // parameters loaded before it. The reload below then reads the rows just
                    // written.
                    TablolariGuncelle(new List<TabloV16> { TabloHelperV16.Get_MikroV16_Tablo__FENVELIA_PARAMETRELER() });
                    ParametreSqlite.ParametreOku(AppBase.KullaniciParametreleri, "akilli", AppBase._KullaniciAdi, "", "");
                    OnProgress1ProgressChanged?.Invoke(this, ++adim);
                }
            }
            catch (Exception ex)
            {
                OnHataMesajiGoster?.Invoke(this, ex.Message);
            }

            OnGuncellemeBitti?.Invoke(this, false);
        }

        internal static bool Guncellenecek(TabloV16 tablo)
        {
            Parametre parametre = AppBase.KullaniciParametreleri._GetParametre("SenkronizeEt_" + tablo.TabloAdi);
            // A missing parameter, or one with an empty value, means the table is synced;
            // otherwise the parameter's boolean value decides.
            return parametre == null || parametre.Deger == "" || parametre._GetBoolean;
        }

        string SifreliSifre()
        {
            // The stored password is encrypted with the platform tools before it is sent with each
            // request.
            return _Platformtools.EncryptText("ENCRYPTION_KEY_PLACEHOLDER", AppBase._Sifre, true);
        }

        /// <summary>
        /// Sends each document waiting on the device (Aktarilacak). One the service keeps is marked
        /// Aktarildi with the time; one it refuses is marked Hatali with its answer.
        /// </summary>
        void EvraklariGonder()
        {
            using (SqliteHelper sqlite_helper = new SqliteHelper())
            {
                sqlite_helper.Open(AppBase.GetOfflineKayitlarDbPath());
                // Only documents waiting to be sent are taken, and they go out in ascending
                // OfflineRECno order.
                List<OfflineEvrakV2> evraklar = OfflineEvrakSqlite.GetOfflineEvraklarV2(sqlite_helper.GetConnection(), enum_EvrakAktarimDurumu.Aktarilacak);
                OnProgress2MaxChanged?.Invoke(this, evraklar.Count);
                int sayac = 0;
                foreach (OfflineEvrakV2 evrak in evraklar.OrderBy(e => e.OfflineRECno))
                {
                    MemoryStream ms = new MemoryStream();
                    // The body holds, in this order, the user name, the encrypted password, the
                    // document type as an Int32, and the document.
                    BinaryWriter bw = new BinaryWriter(ms);
                    bw.Write(AppBase._KullaniciAdi);
                    bw.Write(SifreliSifre());
                    bw.Write((int)evrak.Tipi);
                    bw.Write(evrak.Evrak);
                    bw.Flush();

                    string cevap = "";
                    try
                    {
                        using (HttpWebResponse response = HttpWebUtility.GetWebResponsePost("http://" + servis_kontrolu.ServisAdresi + "/EvrakGonderV2/" + AppBase._FirmaID + "/" + AppBase._MikroDBName, ms.ToArray(), false, "gzip, deflate", 120000, 120000))
                        {
                            if (response != null && response.StatusCode == HttpStatusCode.OK)
                                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                                    cevap = reader.ReadToEnd();
                            else
                                cevap = "Hata : " + AppResource.guncelleme_servise_erisilemedi;
                        }
                    }
                    catch (Exception ex)
                    {
                        cevap = "Hata : " + ex.Message;
                    }

                    // Transport errors and non-OK answers are given the same "Hata" prefix as a
                    // refusal, so each of them marks the document Hatali. Any other answer counts
                    // as accepted.
                    if (cevap.StartsWith("Hata"))
                    {
                        evrak.AktarimDurumu = enum_EvrakAktarimDurumu.Hatali;
                        evrak.HataString = cevap;
                    }
                    else
                    {
                        evrak.AktarimDurumu = enum_EvrakAktarimDurumu.Aktarildi;
                        evrak.AktarilmaTarihi = DateTime.Now;
                        evrak.HataString = "";
                    }
                    // Each document's state is written back as soon as it is handled, so a later
                    // failure does not lose the record of documents already sent.
                    OfflineEvrakSqlite.EvrakOfflineGuncelleV2(sqlite_helper.GetConnection(), evrak);
                    OnProgress2ProgressChanged?.Invoke(this, ++sayac);
                }
            }
        }

        /// <summary>
        /// Creates each table on the device when missing and, when the service holds it, replaces
        /// its rows with the service's rows (in one transaction per table).
        /// </summary>
        void TablolariGuncelle(List<TabloV16> tablolar)
        {
            SqliteConnection connection = AppBase.GetDbConnectionSync();
            OnProgress2AltBaslikChanged?.Invoke(this, AppResource.guncelleme_liste_cekiliyor);
            // One call returns the structures of every table asked for, in the same order as the
            // list; the loop below relies on that order.
            RestReturnStringList yapilar = _rest.V16_GetTabloYapisiTopluV2(servis_kontrolu.ServisAdresi, AppBase._FirmaID, AppBase._MikroDBName, AppBase._KullaniciAdi, SifreliSifre(), tablolar, Zamanasimi);
            // A failed structure call stops the whole table step before any table is touched.
            if (yapilar.HasError)
                throw new Exception(yapilar.ErrorMessage != "" ? yapilar.ErrorMessage : AppResource.guncelleme_servise_erisilemedi);

            OnProgress2MaxChanged?.Invoke(this, tablolar.Count);
            for (int i = 0; i < tablolar.Count; i++)
            {
                TabloV16 tablo = tablolar[i];
                OnProgress2BaslikChanged?.Invoke(this, tablo.TabloAdi);
                tablo.TabloOlustur(connection);
                // An empty entry, or one past the end of the answer, means the service has no such
                // table. The device table is still made, but its rows are kept.
                if (i < yapilar.ReturnList.Count && yapilar.ReturnList[i] != "")
                {
                    RestReturnTabloVerileri veriler = _rest.V16_GetTabloVerileriV2(servis_kontrolu.ServisAdresi, AppBase._FirmaID, AppBase._MikroDBName, AppBase._KullaniciAdi, SifreliSifre(), tablo, Zamanasimi);
                    if (veriler.HasError)
                        throw new Exception(tablo.TabloAdi + " : " + veriler.ErrorMessage);
                    SatirlariYaz(connection, tablo, veriler.Satirlar);
                    // OfflineKayitSayisi records how many rows were written.
                    tablo.OfflineKayitSayisi = veriler.Satirlar.Count;
                }
                OnProgress2ProgressChanged?.Invoke(this, i + 1);
            }
        }

        static void SatirlariYaz(SqliteConnection connection, TabloV16 tablo, List<object[]> satirlar)
        {
            using (SqliteTransaction transaction = connection.BeginTransaction())
            {
                // Every existing row is deleted first, so the table ends up holding exactly the
                // service's rows.
                using (SqliteCommand command = new SqliteCommand("DELETE FROM " + tablo.TabloAdi, connection, transaction))
                    command.ExecuteNonQuery();
                // The insert is built once per table from its field list, with one numbered
                // parameter per field. For example, fields A, B and C give (A,B,C) VALUES
                // (@p0,@p1,@p2).
                string sorgu = "INSERT INTO " + tablo.TabloAdi + " (" + string.Join(",", tablo.Fieldlar.Select(f => f.FieldAdi)) + ") VALUES ("
                    + string.Join(",", tablo.Fieldlar.Select((f, i) => "@p" + i)) + ")";
                foreach (object[] satir in satirlar)
                {
                    using (SqliteCommand command = new SqliteCommand(sorgu, connection, transaction))
                    {
                        // Values pair with fields by position. A null value, or a row shorter than
                        // the field list, gives NULL: a two-value row leaves C NULL. Extra values
                        // are ignored.
                        for (int i = 0; i < tablo.Fieldlar.Count; i++)
                            command.Parameters.AddWithValue("@p" + i, i < satir.Length && satir[i] != null ? satir[i] : DBNull.Value);
                        command.ExecuteNonQuery();
                    }
                }
                // Until Commit, the delete and the inserts form one unit. An exception before
                // Commit leaves the transaction uncommitted, and disposing it rolls the table back
                // to its earlier rows.
                transaction.Commit();
            }
        }
    }
}
