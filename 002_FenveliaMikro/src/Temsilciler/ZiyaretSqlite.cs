/*
 * Records a finished visit in two places. First it queues the visit as an offline document marked
 * to be sent, serialized in its service-record form. Then it adds or replaces a row for the
 * visit's guid in the main database's _ZIYARET_HAREKETLERI table. If the offline save reports
 * failure, the table is not touched, and any exception makes the method return false.
 */
using System;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Evraklar;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.Temsilciler
{
    public static class ZiyaretSqlite
    {
        /// <summary>
        /// Biten ziyareti kaydeder: servise aktarilacak bir offline kayit olarak (offline kayitlar veritabaninin
        /// baglantisi) ve gun icinde ziyaret edilmis sayilmasi icin ana veritabaninin _ZIYARET_HAREKETLERI tablosuna.
        /// Ikisinden biri yazilamazsa false.
        /// </summary>
        public static bool ZiyaretBitir(SqliteConnection offline_baglanti, Ziyaret ziyaret)
        {
            try
            {
                // The flag is set on the caller's object before serializing, so the queued bytes
                // carry it, and it stays set even if a later step fails.
                ziyaret.zyrt_Tamamlandi = true;

                OfflineEvrakV2 evrak = new OfflineEvrakV2();
                evrak.AktarimDurumu = enum_EvrakAktarimDurumu.Aktarilacak;
                evrak.Tipi = enum_AndroidAktarimTipi.Ziyaret;
                evrak.Evrak = Ziyaret.WriteToByteArray(ziyaret, Ziyaret.enum_YazmaTipi.servis_kayit);
                if (!OfflineEvrakSqlite.EvrakOfflineKaydetV2(offline_baglanti, evrak)) return false;

                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = "INSERT OR REPLACE INTO _ZIYARET_HAREKETLERI (zyrt_Guid,zyrt_Temsilci_Kodu,zyrt_Cari_Kodu,zyrt_Cari_Adres_No,zyrt_Tarihi) VALUES (@guid,@temsilci,@cari_kod,@adres_no,@tarih)";
                    command.Parameters.AddWithValue("@guid", ziyaret.zyrt_Guid);
                    command.Parameters.AddWithValue("@temsilci", ziyaret.zyrt_Temsilci_Kodu ?? "");
                    command.Parameters.AddWithValue("@cari_kod", ziyaret.zyrt_Cari_Kodu ?? "");
                    command.Parameters.AddWithValue("@adres_no", ziyaret.zyrt_Cari_Adres_No);
                    // The date is stored as sortable text with a 24-hour time, for example
                    // 14:05:09. Null codes become empty strings.
                    command.Parameters.AddWithValue("@tarih", ziyaret.zyrt_Tarihi.ToString("yyyy-MM-dd HH:mm:ss"));
                    command.ExecuteNonQuery();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
