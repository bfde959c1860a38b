using Fenvelia.Mikro.Locale.Resx;
using Mono.Data.Sqlite;
using System;
using System.Collections.Generic;

namespace Fenvelia.Mikro.Rapor.Genel
{
    /// <summary>
    /// The choice lists of the report option pages and the pieces the report tasks share. The
    /// pages map a list position back to an enum value, so each list keeps the order its page's
    /// switch expects (noted at each list).
    /// </summary>
    public static class RaporHelper
    {
        /// <summary>Date presets 0 to 18, from OzelTarih to Son365Gun (enum_tarih_cinsi order).</summary>
        public static List<string> GetTarihCinsleriList()
        {
            return new List<string>
            {
                AppResource.enum_tarih_cinsi_OzelTarih, "Tüm zamanlar", AppResource.enum_tarih_cinsi_Dun, AppResource.enum_tarih_cinsi_Bugun,
                AppResource.enum_tarih_cinsi_BuHafta, AppResource.enum_tarih_cinsi_BuAy, AppResource.enum_tarih_cinsi_BuYil,
                AppResource.enum_tarih_cinsi_GecenHafta, AppResource.enum_tarih_cinsi_GecenAy, AppResource.enum_tarih_cinsi_GecenYil,
                AppResource.enum_tarih_cinsi_Son3Ay, AppResource.enum_tarih_cinsi_Son6Ay, AppResource.enum_tarih_cinsi_Son12Ay,
                AppResource.enum_tarih_cinsi_Son7Gun, "Son 15 gün", AppResource.enum_tarih_cinsi_Son30Gun, AppResource.enum_tarih_cinsi_Son60Gun,
                AppResource.enum_tarih_cinsi_Son90Gun, AppResource.enum_tarih_cinsi_Son365Gun,
            };
        }

        /// <summary>
        /// The past presets, then the coming periods a collection can fall due in, in the order the
        /// collections options page maps them (GelecekHafta ... Gelecek365Gun).
        /// </summary>
        public static List<string> GetTahsilatTarihCinsleriList()
        {
            List<string> liste = GetTarihCinsleriList();
            liste.AddRange(new[] { "Gelecek hafta", "Gelecek ay", "Gelecek yıl", "Gelecek 3 ay", "Gelecek 6 ay", "Gelecek 12 ay",
                "Gelecek 7 gün", "Gelecek 15 gün", "Gelecek 30 gün", "Gelecek 60 gün", "Gelecek 90 gün", "Gelecek 365 gün" });
            return liste;
        }

        /// <summary>Sales and order groupings 0 to 14 (enum_gruplandirma_secenekleri order, Depo last).</summary>
        public static List<string> GetSatisSiparisGruplamaSecenekleriList()
        {
            return new List<string>
            {
                AppResource.enum_gruplandirma_secenekleri_Stok, AppResource.enum_gruplandirma_secenekleri_Cari, AppResource.enum_gruplandirma_secenekleri_Temsilci,
                AppResource.enum_gruplandirma_secenekleri_Ay, AppResource.enum_gruplandirma_secenekleri_Gun, AppResource.enum_gruplandirma_secenekleri_Proje,
                AppResource.enum_gruplandirma_secenekleri_SorumlulukMerkezi, AppResource.enum_gruplandirma_secenekleri_StokAnaGrubu,
                AppResource.enum_gruplandirma_secenekleri_StokUretici, AppResource.enum_gruplandirma_secenekleri_StokMarka,
                AppResource.enum_gruplandirma_secenekleri_StokReyon, AppResource.enum_gruplandirma_secenekleri_StokKategori,
                AppResource.enum_gruplandirma_secenekleri_CariBolge, AppResource.enum_gruplandirma_secenekleri_CariGrup, AppResource.enum_gruplandirma_secenekleri_Depo,
            };
        }

        /// <summary>Sort orders 0 to 7: code, name, amounts 1-3, quantities 1-3.</summary>
        public static List<string> GetSatisSiparisSiralamaSecenekleriList()
        {
            return new List<string>
            {
                AppResource.enum_siralama_secenekleri_Kod, AppResource.enum_siralama_secenekleri_Isim,
                AppResource.enum_siralama_secenekleri_Tutar1, AppResource.enum_siralama_secenekleri_Tutar2, AppResource.enum_siralama_secenekleri_Tutar3,
                AppResource.enum_siralama_secenekleri_Miktar1, AppResource.enum_siralama_secenekleri_Miktar2, AppResource.enum_siralama_secenekleri_Miktar3,
            };
        }

        /// <summary>Invoice states 0 to 2: all, invoiced, dispatch notes only.</summary>
        public static List<string> GetSatisDurumuSecenekleriList()
        {
            return new List<string> { AppResource.enum_fatura_durumu_secenekleri_Hepsi, AppResource.enum_fatura_durumu_secenekleri_Faturalasmislar, AppResource.enum_fatura_durumu_secenekleri_Irsaliyeler };
        }

        /// <summary>Sales amount columns 0 to 7 (enum_tutar_secenekleri order).</summary>
        public static List<string> GetSatisTutarSecenekleriList()
        {
            return new List<string>
            {
                AppResource.enum_tutar_secenekleri_Gosterme, AppResource.enum_tutar_secenekleri_BrutTutar, AppResource.enum_tutar_secenekleri_IskontoTutari,
                AppResource.enum_tutar_secenekleri_NetTutar, AppResource.enum_tutar_secenekleri_NetTutarKdvDahil, AppResource.enum_tutar_secenekleri_NetKarTutari,
                AppResource.enum_tutar_secenekleri_NetKarYuzdesi, AppResource.enum_tutar_secenekleri_NetMaliyet,
            };
        }

        /// <summary>
        /// Sales quantity columns 0 to 6, in the order the sales options page maps them: none,
        /// gross, returns, net, net in unit 2, customer addresses, net in unit 3.
        /// </summary>
        public static List<string> GetSatisMiktarSecenekleriList()
        {
            return new List<string>
            {
                AppResource.enum_miktar_secenekleri_Gosterme, AppResource.enum_miktar_secenekleri_BrutSatisMiktari, AppResource.enum_miktar_secenekleri_IadeMiktari,
                AppResource.enum_miktar_secenekleri_NetSatisMiktari, AppResource.enum_miktar_secenekleri_NetSatisMiktariBirim2,
                AppResource.enum_miktar_secenekleri_CariAdresSayisi, AppResource.enum_miktar_secenekleri_NetSatisMiktariBirim3,
            };
        }

        /// <summary>Order delivery states 0 to 3, in the order the order options page maps them: all, delivered, waiting, cancelled.</summary>
        public static List<string> GetSiparisDurumuSecenekleriList()
        {
            return new List<string>
            {
                AppResource.enum_siparis_teslim_durumu_secenekleri_Hepsi, AppResource.enum_siparis_teslim_durumu_secenekleri_Tamamlanan,
                AppResource.enum_siparis_teslim_durumu_secenekleri_Bekleyen, AppResource.enum_siparis_teslim_durumu_secenekleri_Vazgeçilen,
            };
        }

        public static List<string> GetSiparisTeslimDurumuSecenekleriList()
        {
            return GetSiparisDurumuSecenekleriList();
        }

        /// <summary>Order quantity columns 0 to 4 (enum_siparis_miktar_secenekleri order).</summary>
        public static List<string> GetSiparisMiktarSecenekleriList()
        {
            return new List<string>
            {
                AppResource.enum_siparis_miktar_secenekleri_Gosterme, AppResource.enum_siparis_miktar_secenekleri_SiparisMiktari,
                AppResource.enum_siparis_miktar_secenekleri_TeslimEdilenMiktar, AppResource.enum_siparis_miktar_secenekleri_BekleyenMiktar,
                AppResource.enum_siparis_miktar_secenekleri_VazgecilenMiktar,
            };
        }

        /// <summary>Order amount columns 0 to 16 (enum_siparis_tutar_secenekleri order).</summary>
        public static List<string> GetSiparisTutarSecenekleriList()
        {
            return new List<string>
            {
                AppResource.enum_siparis_tutar_secenekleri_Gosterme,
                AppResource.enum_siparis_tutar_secenekleri_SiparisBrutTutari, AppResource.enum_siparis_tutar_secenekleri_SiparisIskontoTutari,
                AppResource.enum_siparis_tutar_secenekleri_SiparisNetTutar, AppResource.enum_siparis_tutar_secenekleri_SiparisNetTutarKdvDahil,
                AppResource.enum_siparis_tutar_secenekleri_TeslimEdilenBrutTutari, AppResource.enum_siparis_tutar_secenekleri_TeslimEdilenIskontoTutari,
                AppResource.enum_siparis_tutar_secenekleri_TeslimEdilenNetTutar, AppResource.enum_siparis_tutar_secenekleri_TeslimEdilenNetTutarKdvDahil,
                AppResource.enum_siparis_tutar_secenekleri_BekleyenBrutTutari, AppResource.enum_siparis_tutar_secenekleri_BekleyenIskontoTutari,
                AppResource.enum_siparis_tutar_secenekleri_BekleyenNetTutar, AppResource.enum_siparis_tutar_secenekleri_BekleyenNetTutarKdvDahil,
                AppResource.enum_siparis_tutar_secenekleri_VazgecilenBrutTutari, AppResource.enum_siparis_tutar_secenekleri_VazgecilenIskontoTutari,
                AppResource.enum_siparis_tutar_secenekleri_VazgecilenNetTutar, AppResource.enum_siparis_tutar_secenekleri_VazgecilenNetTutarKdvDahil,
            };
        }

        /// <summary>Inventory groupings 0 to 6 (enum_stok_envanter_gruplandirma_secenekleri order).</summary>
        public static List<string> GetStokEnvanterGruplamaSecenekleriList()
        {
            return new List<string>
            {
                AppResource.enum_gruplandirma_secenekleri_Stok, AppResource.enum_gruplandirma_secenekleri_StokAnaGrubu, AppResource.enum_gruplandirma_secenekleri_StokUretici,
                AppResource.enum_gruplandirma_secenekleri_StokMarka, AppResource.enum_gruplandirma_secenekleri_StokReyon, AppResource.enum_gruplandirma_secenekleri_StokKategori,
                AppResource.enum_gruplandirma_secenekleri_Depo,
            };
        }

        /// <summary>Inventory quantity columns 0 to 3: none, then the stock in unit 1, 2 or 3.</summary>
        public static List<string> GetStokEnvanterMiktarSecenekleriList()
        {
            return new List<string> { AppResource.enum_miktar_secenekleri_Gosterme, "Miktar (1. birim)", "Miktar (2. birim)", "Miktar (3. birim)" };
        }

        /// <summary>Inventory amount columns 0 to 1: none, stock value at cost.</summary>
        public static List<string> GetStokEnvanterTutarSecenekleriList()
        {
            return new List<string> { AppResource.enum_tutar_secenekleri_Gosterme, "Stok tutarı (maliyet)" };
        }

        /// <summary>Collections groupings 0 to 10 (enum_yapilacak_tahsilatlar_gruplandirma_secenekleri order).</summary>
        public static List<string> GetTahsilatGruplamaSecenekleriList()
        {
            return new List<string>
            {
                AppResource.enum_gruplandirma_secenekleri_Cari, "Vade (ay)", "Vade (gün)", AppResource.enum_gruplandirma_secenekleri_Temsilci,
                AppResource.enum_gruplandirma_secenekleri_CariBolge, AppResource.enum_gruplandirma_secenekleri_CariGrup, "Firma", "Şube", "Döviz cinsi",
                AppResource.enum_gruplandirma_secenekleri_SorumlulukMerkezi, AppResource.enum_gruplandirma_secenekleri_Proje,
            };
        }

        public static List<string> GetYapilacakTahsilatlarGruplamaSecenekleriList()
        {
            return GetTahsilatGruplamaSecenekleriList();
        }

        /// <summary>Collections sort orders 0 to 3: code, name, amount, average due date.</summary>
        public static List<string> GetTahsilatSiralamaSecenekleriList()
        {
            return new List<string> { AppResource.enum_siralama_secenekleri_Kod, AppResource.enum_siralama_secenekleri_Isim, "Tutar", "Ortalama vade" };
        }

        //  ==============================  REPORT TASK HELPERS  ==============================//

        /// <summary>
        /// Adds a code filter to a query: " AND column IN (...)" when secenek is 0 (only these
        /// codes) or " AND column NOT IN (...)" when it is 1 (all but these). kodlar is a
        /// comma-separated list; an empty list adds nothing. The codes go in as parameters.
        /// </summary>
        public static string KodFiltresi(SqliteCommand command, string kolon, string kodlar, int secenek)
        {
            if (string.IsNullOrWhiteSpace(kodlar))
                return "";
            List<string> adlar = new List<string>();
            foreach (string kod in kodlar.Split(','))
            {
                string ad = "@k" + command.Parameters.Count.ToString();
                command.Parameters.AddWithValue(ad, kod.Trim());
                adlar.Add(ad);
            }
            return " AND " + kolon + (secenek == 1 ? " NOT IN (" : " IN (") + string.Join(",", adlar) + ")";
        }

        /// <summary>
        /// Adds a text search over the given columns (any of them containing the text, case as
        /// SQLite's LIKE compares it). An empty text adds nothing.
        /// </summary>
        public static string AramaFiltresi(SqliteCommand command, string metin, params string[] kolonlar)
        {
            if (string.IsNullOrWhiteSpace(metin))
                return "";
            string ad = "@a" + command.Parameters.Count.ToString();
            command.Parameters.AddWithValue(ad, "%" + metin.Trim() + "%");
            List<string> kosullar = new List<string>();
            foreach (string kolon in kolonlar)
                kosullar.Add(kolon + " LIKE " + ad);
            return " AND (" + string.Join(" OR ", kosullar) + ")";
        }

        /// <summary>
        /// Position of a code in a lookup list, adding the code (named by itself) when it is new,
        /// so every row gets a valid index into the list the pages read.
        /// </summary>
        public static int SiraNo(List<RaporKodIsim> liste, Dictionary<string, int> indeks, string kod)
        {
            kod = kod ?? "";
            if (!indeks.TryGetValue(kod, out int sira_no))
            {
                sira_no = liste.Count;
                liste.Add(new RaporKodIsim { kodu = kod, adi = kod });
                indeks.Add(kod, sira_no);
            }
            return sira_no;
        }

        /// <summary>
        /// A quantity in the first unit expressed in another unit. Mikro keeps a unit's factor
        /// negative when one of that unit holds that many first units (-12: a box of 12), positive
        /// when it is a multiple of the first unit; a factor of 0 means the stock has no such unit.
        /// </summary>
        public static double BirimCevir(double miktar, double katsayi)
        {
            if (katsayi < 0)
                return miktar / -katsayi;
            if (katsayi > 0)
                return miktar * katsayi;
            return 0;
        }

        /// <summary>
        /// An amount of the given currency in the main currency: a row in the main currency (or
        /// with no rate) stays as it is, any other is multiplied by its rate.
        /// </summary>
        public static double AnaDovizeCevir(double tutar, int doviz_cinsi, double doviz_kuru, int ana_doviz_cinsi)
        {
            if (doviz_cinsi == ana_doviz_cinsi || doviz_kuru <= 0)
                return tutar;
            return tutar * doviz_kuru;
        }

        /// <summary>SQLite text form of a date and time, as the tables store them.</summary>
        public static string TarihText(DateTime tarih)
        {
            return tarih.ToString("yyyy-MM-dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
