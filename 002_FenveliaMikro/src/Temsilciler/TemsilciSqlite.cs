/*
 * Answers a sales representative's questions from the device's local SQLite copy of the Mikro
 * data: the representative's full name, the customer addresses on the route for a weekday, and a
 * daily report of orders, sales invoices and collections between two dates. Every method builds a
 * parameterized command on AppBase.GetDbConnectionSync, disposes only the command and swallows any
 * error, returning whatever it had built by then. The report's two queries share their parameters
 * through Parametreler. The representative is matched through cari_temsilci_kodu on CARI_HESAPLAR
 * for the report, and through adr_temsilci_kodu on the address for the route.
 */
using System;
using System.Collections.Generic;
using Fenvelia.Mikro.CariHesapHareket;
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.Rapor.TemsilciGunluk;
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
                        // Joining with a space and then trimming drops the gap when one part is
                        // empty: a first name "X" with an empty surname gives "X", not "X ".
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
            // DayOfWeek counts Sunday as 0 and Monday as 1, while adr_ziyaretgunu counts Monday 1
            // to Sunday 7. So only Sunday needs mapping: Sunday gives 7, and Wednesday (3) stays
            // 3.
            int gun = tarih.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)tarih.DayOfWeek;

            string siralama_kolonu;
            // The ORDER BY text comes only from these fixed strings, never from the caller's
            // values. Any value not listed, including the ascending cari code, falls to
            // c.cari_kod.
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
            // The address number breaks ties, so a customer with two addresses on the same day
            // always lists them in the same order. For example, rota_sirasi ends up as
            // "a.adr_rota_sirasi,c.cari_kod,a.adr_adres_no".
            siralama_kolonu += ",a.adr_adres_no";

            // The optional EXISTS keeps an address only if its customer has an order line that is
            // still open (sip_kapat_fl=0) with more ordered than delivered, for example 10 ordered
            // and 4 delivered. That subquery does not filter on sip_tip.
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
                        // Columns 0 to 4 are the customer fields, so the address columns from
                        // AdresKolonlariOnEkli start at index 5. The SELECT list and this index
                        // must change together.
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

        /// <summary>
        /// Temsilcinin (carilerinin cari_temsilci_kodu) iki tarih arasindaki siparisleri (sip_cins 0 normal, 1 proforma;
        /// iptal edilmemis satis siparisleri), satis faturalari ve tahsilatlari (nakit, cek, senet, kredi karti).
        /// Tutarlar vergili, adetler evrak (seri-sira) veya tahsilat satiri sayisidir.
        /// </summary>
        public static TemsilciGunlukRaporSatir GetGunlukRaporSatiri(string cari_per_kod, DateTime baslangic, DateTime bitis)
        {
            TemsilciGunlukRaporSatir satir = new TemsilciGunlukRaporSatir();
            satir.Temsilci_kodu = cari_per_kod ?? "";
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // Grouping by sip_cins gives at most two rows. A line worth 100 with a
                    // discount of 10 and tax of 18 adds 108, and two lines of document A-5 count
                    // as one. With no matching order no row comes back, and the order fields keep
                    // their zero defaults.
                    command.CommandText = "SELECT sip_cins,IFNULL(SUM(sip_tutar-sip_iskonto_1-sip_iskonto_2-sip_iskonto_3-sip_iskonto_4-sip_iskonto_5-sip_iskonto_6+sip_vergi),0),COUNT(DISTINCT sip_evrakno_seri || '-' || sip_evrakno_sira)" +
                        " FROM SIPARISLER INNER JOIN CARI_HESAPLAR ON cari_kod=sip_musteri_kod WHERE cari_temsilci_kodu=@temsilci AND sip_tip=0 AND sip_cins IN (0,1)" +
                        " AND date(sip_tarih) BETWEEN date(@baslangic) AND date(@bitis) GROUP BY sip_cins";
                    Parametreler(command, cari_per_kod, baslangic, bitis);
                    SqliteDataReader r = command.ExecuteReader();
                    while (r.Read())
                    {
                        // The query limits sip_cins to 0 and 1, so any row here that is not 0 is
                        // the proforma row.
                        if (r.GetSafeInt(0) == 0) { satir.Siparis_toplami = r.GetSafeDouble(1); satir.Siparis_adeti = r.GetSafeInt(2); }
                        else { satir.Proforma_siparis_toplami = r.GetSafeDouble(1); satir.Proforma_siparis_adeti = r.GetSafeInt(2); }
                    }
                    r.Close();
                }

                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // These rows are summed in C# rather than SQL because collections are split by
                    // payment kind. Invoices and receipts are counted as distinct seri-sira
                    // documents through the two sets.
                    command.CommandText = "SELECT cha_evrak_tip,cha_cinsi,cha_meblag,cha_evrakno_seri || '-' || cha_evrakno_sira" +
                        " FROM CARI_HESAP_HAREKETLERI INNER JOIN CARI_HESAPLAR ON cari_kod=cha_kod WHERE cha_cari_cins=0 AND cari_temsilci_kodu=@temsilci" +
                        " AND cha_evrak_tip IN (@fatura,@tahsilat) AND date(cha_tarihi) BETWEEN date(@baslangic) AND date(@bitis)";
                    Parametreler(command, cari_per_kod, baslangic, bitis);
                    command.Parameters.AddWithValue("@fatura", (int)enum_cha_evrak_tip.Satis_Faturasi);
                    command.Parameters.AddWithValue("@tahsilat", (int)enum_cha_evrak_tip.Tahsilat);
                    HashSet<string> faturalar = new HashSet<string>();
                    HashSet<string> makbuzlar = new HashSet<string>();
                    SqliteDataReader r = command.ExecuteReader();
                    while (r.Read())
                    {
                        double tutar = r.GetSafeDouble(2);
                        string evrak = r.GetSafeString(3);
                        if ((enum_cha_evrak_tip)r.GetSafeInt(0) == enum_cha_evrak_tip.Satis_Faturasi)
                        {
                            satir.Satis_faturasi_toplami += tutar;
                            faturalar.Add(evrak);
                            // An invoice row skips the payment switch, so it never reaches the
                            // collection totals.
                            continue;
                        }
                        // A receipt with a cash row of 50 and a cheque row of 30 gives cash 50/1,
                        // cheque 30/1, a general total of 80 and one document. A payment kind
                        // outside the four cases adds only to the general total and the document
                        // count.
                        switch ((enum_cha_cinsi)r.GetSafeInt(1))
                        {
                            case enum_cha_cinsi.nakit: satir.Nakit_tahsilat_toplami += tutar; satir.Nakit_tahsilat_adeti++; break;
                            case enum_cha_cinsi.Cek: satir.Cek_tahsilat_toplami += tutar; satir.Cek_tahsilat_adeti++; break;
                            case enum_cha_cinsi.Senet: satir.Senet_tahsilat_toplami += tutar; satir.Senet_tahsilat_adeti++; break;
                            case enum_cha_cinsi.KrediKarti: satir.Kredi_karti_tahsilat_toplami += tutar; satir.Kredi_karti_tahsilat_adeti++; break;
                        }
                        satir.Tahsilat_genel_toplami += tutar;
                        makbuzlar.Add(evrak);
                    }
                    satir.Satis_faturasi_adeti = faturalar.Count;
                    satir.Tahsilat_genel_adeti = makbuzlar.Count;
                    r.Close();
                }
            }
            catch { }
            // If the second query fails, the order figures from the first query are still
            // returned.
            return satir;
        }

        private static void Parametreler(SqliteCommand command, string temsilci, DateTime baslangic, DateTime bitis)
        {
            command.Parameters.AddWithValue("@temsilci", temsilci ?? "");
            // Only the date part is sent, and both sides go through date(), so the range covers
            // every time of day on both the first and the last day.
            command.Parameters.AddWithValue("@baslangic", baslangic.ToString("yyyy-MM-dd"));
            command.Parameters.AddWithValue("@bitis", bitis.ToString("yyyy-MM-dd"));
        }
    }
}
