/*
 * Carries the options for the customer selection screen: custom title, tag, search text, width and
 * height percentages, sort order and display or filter switches.
 */
namespace Fenvelia.Mikro.CariHesaplar
{
    public class CariSecimiSettings
    {
        public string BaslikOzel { get; set; }
        public string Tag { get; set; }
        public string SearchString { get; set; }
        public double GenislikYuzdesi { get; set; }
        public double YukseklikYuzdesi { get; set; }
        public CariSiralamaSekli SiralamaSekli { get; set; }

        /// <summary>
        /// Bakiyeler CARI_HESAP_HAREKETLERI_OZET tablosundan okunur
        /// </summary>
        public bool OzetTablodanOku { get; set; }

        public bool _EFaturaAktif { get; set; }
        public bool _KilitliCarileriKirmiziGoster { get; set; }
        public bool _ListelemeCariBakiyeGoster { get; set; }
        public bool _ListelemeCariIsmiGoster { get; set; }
        public bool _ListelemeCariKoduGoster { get; set; }
        public bool _SadeceAcikSiparisiOlanlar { get; set; }

        /// <summary>
        /// Defaults are 95 percent width and height, sorting by customer code, and showing both
        /// name and code. The balance, e-invoice, locked-in-red, open-orders-only and summary-table
        /// switches stay false.
        /// </summary>
        public CariSecimiSettings()
        {
            BaslikOzel = "";
            Tag = "";
            SearchString = "";
            GenislikYuzdesi = 95;
            YukseklikYuzdesi = 95;
            SiralamaSekli = CariSiralamaSekli.CariKodu;
            _ListelemeCariIsmiGoster = true;
            _ListelemeCariKoduGoster = true;
        }
    }
}
