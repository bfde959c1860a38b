using Fenvelia.Mikro.XamarinForms;
using System;
using System.Collections.Generic;
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.Temsilciler
{
    public static class TemsilciSqlite
    {
        /// <summary>
        /// Temsilcinin adi ve soyadi; bulunamazsa bos
        /// </summary>
        public static string GetTemsilciAdi(string cari_per_kod)
        {
            string adi = "";
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = "SELECT cari_per_adi,cari_per_soyadi FROM CARI_PERSONEL_TANIMLARI WHERE cari_per_kod=@kod";
                    command.Parameters.AddWithValue("@kod", cari_per_kod ?? "");

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    if (sqliteReader.Read())
                    {
                        adi = (sqliteReader.GetSafeString(0) + " " + sqliteReader.GetSafeString(1)).Trim();
                    }
                    sqliteReader.Close();
                }
            }
            catch { }
            return adi;
        }

        /// <summary>
        /// Temsilcinin verilen gundeki rotasi: temsilcisi o olan ve ziyaret gunu (adr_ziyaretgunu, 1 pazartesi ... 7
        /// pazar) o gune dusen cari adresleri. Siralama rota sirasi, cari kodu veya unvanlara gore; mesafe
        /// siralamasini cagiran konuma gore yapar.
        /// </summary>
        public static List<CariRotaListItem> GetCariRotaListItems(string cari_per_kod, DateTime tarih, CariSiralamaSekli siralama, bool sadece_acik_siparisi_olanlar)
        {
            List<CariRotaListItem> result = new List<CariRotaListItem>();
            int gun = tarih.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)tarih.DayOfWeek;

            string siralama_kolonu;
            switch (siralama)
            {
                case CariSiralamaSekli.rota_sirasi: siralama_kolonu = "a.adr_rota_sirasi,c.cari_kod"; break;
                case CariSiralamaSekli.CariKoduAzalan: siralama_kolonu = "c.cari_kod DESC"; break;
                case CariSiralamaSekli.Unvan1: siralama_kolonu = "c.cari_unvan1"; break;
                case CariSiralamaSekli.Unvan1Azalan: siralama_kolonu = "c.cari_unvan1 DESC"; break;
                case CariSiralamaSekli.Unvan2: siralama_kolonu = "c.cari_unvan2"; break;
                case CariSiralamaSekli.Unvan2Azalan: siralama_kolonu = "c.cari_unvan2 DESC"; break;
                default: siralama_kolonu = "c.cari_kod"; break;
            }
            siralama_kolonu += ",a.adr_adres_no";

            string sorgu = "SELECT c.cari_kod,c.cari_unvan1,c.cari_unvan2,c.cari_cari_tipi,c.cari_hareket_tipi," + CariSqlite.AdresKolonlariOnEkli("a.") +
                " FROM CARI_HESAP_ADRESLERI a INNER JOIN CARI_HESAPLAR c ON c.cari_kod=a.adr_cari_kod" +
                " WHERE a.adr_temsilci_kodu=@temsilci AND a.adr_ziyaretgunu=@gun" +
                (sadece_acik_siparisi_olanlar ? " AND EXISTS (SELECT 1 FROM SIPARISLER WHERE sip_musteri_kod=c.cari_kod AND sip_kapat_fl=0 AND sip_miktar>sip_teslim_miktar)" : "") +
                " ORDER BY " + siralama_kolonu;

            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = sorgu;
                    command.Parameters.AddWithValue("@temsilci", cari_per_kod ?? "");
                    command.Parameters.AddWithValue("@gun", gun);

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    while (sqliteReader.Read())
                    {
                        CariRotaListItem item = new CariRotaListItem();
                        item.cari_kod = sqliteReader.GetSafeString(0);
                        item.cari_unvan1 = sqliteReader.GetSafeString(1);
                        item.cari_unvan2 = sqliteReader.GetSafeString(2);
                        item.cari_tipi = (enum_cari_tipi)sqliteReader.GetSafeInt(3);
                        item.cari_hareket_tipi = (enum_cari_hareket_tipi)sqliteReader.GetSafeInt(4);
                        item.CariAdres = CariSqlite.ReadAdres(sqliteReader, 5);
                        item.CariAdres.CariUnvan = item.cari_unvan1;
                        result.Add(item);
                    }
                    sqliteReader.Close();
                }
            }
            catch { }

            return result;
        }
    }
}
