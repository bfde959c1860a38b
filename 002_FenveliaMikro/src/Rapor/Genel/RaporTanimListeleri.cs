/*
 * Holds the lookup lists a sales or order report result refers to, and finds a result line's group
 * from them. Lines carry positions into stoklar, cariler and the code lists. Each stoklar and
 * cariler entry in turn carries positions into the stock and customer group lists, so Grup
 * reaches, say, a stock's brand in two steps. Grup indexes the lists without checks, so they have
 * to be filled, for example by Aktar, before it runs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Fenvelia.Mikro.Rapor.Genel
{
    /// <summary>
    /// The lookup lists of the sales and order reports' raw results, and the group a line falls in
    /// for each grouping choice.
    /// </summary>
    public class RaporTanimListeleri
    {
        /// <summary>
        /// Every sira_no is an index into one of these lists, so entries must keep their positions.
        /// Appending is harmless, but removing or reordering entries would shift other lines into
        /// the wrong groups.
        /// </summary>
        public List<RaporStokBilgisi> stoklar = new List<RaporStokBilgisi>();
        public List<RaporCariBilgisi> cariler = new List<RaporCariBilgisi>();
        public List<RaporKodIsim> stok_ana_gruplari = new List<RaporKodIsim>();
        public List<RaporKodIsim> stok_ureticileri = new List<RaporKodIsim>();
        public List<RaporKodIsim> stok_markalari = new List<RaporKodIsim>();
        public List<RaporKodIsim> stok_reyonlari = new List<RaporKodIsim>();
        public List<RaporKodIsim> stok_kategorileri = new List<RaporKodIsim>();
        public List<RaporKodIsim> cari_bolgeleri = new List<RaporKodIsim>();
        public List<RaporKodIsim> cari_gruplari = new List<RaporKodIsim>();
        public List<RaporKodIsim> temsilciler = new List<RaporKodIsim>();
        public List<RaporKodIsim> depolar = new List<RaporKodIsim>();
        public List<RaporKodIsim> sorumluluk_merkezleri = new List<RaporKodIsim>();
        public List<RaporKodIsim> projeler = new List<RaporKodIsim>();

        /// <summary>Takes over the lists a report task built.</summary>
        public void Aktar(RaporTanimlari tanimlar)
        {
            // The lists are taken by reference, not copied, so this object and tanimlar share them
            // from here on.
            stoklar = tanimlar.stoklar;
            cariler = tanimlar.cariler;
            stok_ana_gruplari = tanimlar.stok_ana_gruplari;
            stok_ureticileri = tanimlar.stok_ureticileri;
            stok_markalari = tanimlar.stok_markalari;
            stok_reyonlari = tanimlar.stok_reyonlari;
            stok_kategorileri = tanimlar.stok_kategorileri;
            cari_bolgeleri = tanimlar.cari_bolgeleri;
            cari_gruplari = tanimlar.cari_gruplari;
            temsilciler = tanimlar.temsilciler;
            depolar = tanimlar.depolar;
            sorumluluk_merkezleri = tanimlar.sorumluluk_merkezleri;
            projeler = tanimlar.projeler;
        }

        /// <summary>
        /// The group of a line: its number (the position in the group's lookup list; yyyyMM or
        /// yyyyMMdd for month and day, the number the drill-down pages compare), code and name.
        /// Month and day codes are dotted dates ("2023.04", "2023.04.15"), so they sort in time.
        /// </summary>
        public RaporKodIsim Grup(enum_gruplandirma_secenekleri gruplandirma, DateTime tarih, int stok_sira_no, int cari_sira_no, int plasiyer_sira_no,
            int depo_sira_no, int proje_sira_no, int sorumluluk_merkezi_sira_no, out int liste_sira_no)
        {
            // Every case but Ay and Gun indexes a list with the given or stored position, so an
            // out-of-range position throws ArgumentOutOfRangeException.
            switch (gruplandirma)
            {
                case enum_gruplandirma_secenekleri.Ay:
                    // April 2023 gives 202304 and the code 2023.04; the name is the Turkish month
                    // name followed by the year.
                    liste_sira_no = tarih.Year * 100 + tarih.Month;
                    return new RaporKodIsim { kodu = tarih.ToString("yyyy.MM", CultureInfo.InvariantCulture), adi = tarih.ToString("MMMM yyyy", CultureInfo.CreateSpecificCulture("tr-TR")) };
                case enum_gruplandirma_secenekleri.Gun:
                    // 15 April 2023 gives 20230415, the code 2023.04.15 and a name ending with the
                    // Turkish weekday.
                    liste_sira_no = tarih.Year * 10000 + tarih.Month * 100 + tarih.Day;
                    return new RaporKodIsim { kodu = tarih.ToString("yyyy.MM.dd", CultureInfo.InvariantCulture), adi = tarih.ToString("dd.MM.yyyy dddd", CultureInfo.CreateSpecificCulture("tr-TR")) };
                case enum_gruplandirma_secenekleri.Stok:
                    liste_sira_no = stok_sira_no;
                    // Stock and customer groups get a new RaporKodIsim that copies the code and
                    // name. The cases below return the list entry itself, so a caller that changes
                    // one of those changes the lookup list.
                    return new RaporKodIsim { kodu = stoklar[stok_sira_no].kodu, adi = stoklar[stok_sira_no].adi };
                case enum_gruplandirma_secenekleri.Cari:
                    liste_sira_no = cari_sira_no;
                    return new RaporKodIsim { kodu = cariler[cari_sira_no].kodu, adi = cariler[cari_sira_no].adi };
                case enum_gruplandirma_secenekleri.Temsilci:
                    liste_sira_no = plasiyer_sira_no;
                    return temsilciler[plasiyer_sira_no];
                case enum_gruplandirma_secenekleri.Depo:
                    liste_sira_no = depo_sira_no;
                    return depolar[depo_sira_no];
                case enum_gruplandirma_secenekleri.Proje:
                    liste_sira_no = proje_sira_no;
                    return projeler[proje_sira_no];
                case enum_gruplandirma_secenekleri.SorumlulukMerkezi:
                    liste_sira_no = sorumluluk_merkezi_sira_no;
                    return sorumluluk_merkezleri[sorumluluk_merkezi_sira_no];
                case enum_gruplandirma_secenekleri.StokAnaGrubu:
                    // The stock's stored position in stok_ana_gruplari becomes the group number,
                    // so lines of different stocks in the same main group share one group.
                    liste_sira_no = stoklar[stok_sira_no].stok_anagrup_sira_no;
                    return stok_ana_gruplari[liste_sira_no];
                case enum_gruplandirma_secenekleri.StokUreticisi:
                    liste_sira_no = stoklar[stok_sira_no].stok_uretici_sira_no;
                    return stok_ureticileri[liste_sira_no];
                case enum_gruplandirma_secenekleri.StokMarkasi:
                    liste_sira_no = stoklar[stok_sira_no].stok_marka_sira_no;
                    return stok_markalari[liste_sira_no];
                case enum_gruplandirma_secenekleri.StokReyonu:
                    liste_sira_no = stoklar[stok_sira_no].stok_reyon_sira_no;
                    return stok_reyonlari[liste_sira_no];
                case enum_gruplandirma_secenekleri.StokKategorisi:
                    liste_sira_no = stoklar[stok_sira_no].stok_kategori_sira_no;
                    return stok_kategorileri[liste_sira_no];
                case enum_gruplandirma_secenekleri.CariBolgesi:
                    liste_sira_no = cariler[cari_sira_no].cari_bolge_sira_no;
                    return cari_bolgeleri[liste_sira_no];
                default:
                    // Any choice not matched above ends here and groups by the customer's group.
                    liste_sira_no = cariler[cari_sira_no].cari_grup_sira_no;
                    return cari_gruplari[liste_sira_no];
            }
        }
    }
}
