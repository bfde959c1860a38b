using System;
using System.IO;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Evraklar;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.Temsilciler
{
    public static class GuneBaslaBitirSqlite
    {
        /// <summary>
        /// Gun acilisini (arac km, temsilci, mesaj, saat) servise aktarilacak offline kayit olarak yazar.
        /// </summary>
        public static bool GuneBasla(SqliteConnection offline_baglanti, string arac_km, string temsilci_kodu, string mesaj)
        {
            return Kaydet(offline_baglanti, enum_AndroidAktarimTipi.GunAcilisi, arac_km, temsilci_kodu, mesaj);
        }

        /// <summary>
        /// Gun kapanisini (arac km, temsilci, mesaj, saat) servise aktarilacak offline kayit olarak yazar.
        /// </summary>
        public static bool GunuBitir(SqliteConnection offline_baglanti, string arac_km, string temsilci_kodu, string mesaj)
        {
            return Kaydet(offline_baglanti, enum_AndroidAktarimTipi.GunKapanisi, arac_km, temsilci_kodu, mesaj);
        }

        /// <summary>
        /// Kayit: surum (1), temsilci kodu, arac km, mesaj, zaman (Ticks)
        /// </summary>
        private static bool Kaydet(SqliteConnection offline_baglanti, enum_AndroidAktarimTipi tipi, string arac_km, string temsilci_kodu, string mesaj)
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                bw.Write(1);
                bw.Write(temsilci_kodu ?? "");
                bw.Write(arac_km ?? "");
                bw.Write(mesaj ?? "");
                bw.Write(DateTime.Now.Ticks);
                bw.Flush();

                OfflineEvrakV2 evrak = new OfflineEvrakV2();
                evrak.AktarimDurumu = enum_EvrakAktarimDurumu.Aktarilacak;
                evrak.Tipi = tipi;
                evrak.Evrak = ms.ToArray();
                return OfflineEvrakSqlite.EvrakOfflineKaydetV2(offline_baglanti, evrak);
            }
            catch
            {
                return false;
            }
        }
    }
}
