/*
 * Carries the options for a stock selection list: the document context it is opened from (cari,
 * depot, price list, payment plan, price date), which columns and extra prices to show, and the
 * text lists of price sources. The object only holds values and has no behaviour of its own. The
 * constructor gives every text "", the two reference-type fields fresh instances and the window
 * size its defaults. Properties not set there start at the language defaults: false, 0 or the enum
 * value 0.
 */
using System;
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Stoklar.FiyatListeleri;

namespace Fenvelia.Mikro.Stoklar
{
    /// <summary>
    /// Stok secimi listesinin ayarlari: evrak baglami (cari, depo, fiyat listesi, odeme plani, tarih), gosterilecek
    /// bilgiler ve fiyat kaynaklari (virgulle ayrilmis enum_Fiyat_Kaynagi numaralari)
    /// </summary>
    public class StokSecimiSettings
    {
        public string BaslikOzel { get; set; }
        public string Tag { get; set; }
        public string SearchString { get; set; }
        public string AlisFiyatKaynaklari { get; set; }
        public string SatisFiyatKaynaklari { get; set; }
        public string DigerFiyatKaynaklari { get; set; }
        public string DepoMiktarGosterimSekli { get; set; }
        public string StokListelemeFiyatCins { get; set; }
        public string StokListelemeIkinciFiyatIsim { get; set; }
        public string StokListelemeUcuncuFiyatIsim { get; set; }
        public string ToplamDepoMiktarindanCikartilacakDepolar { get; set; }
        public bool BarkodlardaAra { get; set; }
        public bool CalistigiStoklar { get; set; }
        public bool DepoMiktarEksileriSifirGoster { get; set; }
        public bool FullTextKullan { get; set; }
        public bool ListelemeStokIsmiGoster { get; set; }
        public bool ListelemeStokKisaIsmiGoster { get; set; }
        public bool ListelemeStokKoduGoster { get; set; }
        public bool ListelemeStokYabanciIsmiGoster { get; set; }
        public bool MiktariOzetTablodanOku { get; set; }
        public bool RafTakibiAktif { get; set; }
        public bool SadeceStoktakiUrunler { get; set; }
        public bool StokListelemeAcikSiparisMiktariGoster { get; set; }
        public bool StokListelemeDepoMiktarGoster { get; set; }
        public bool StokListelemeFiyatKDVBilgiGoster { get; set; }
        public bool StokListelemeFiyatKDVDahilGoster { get; set; }
        public bool StokListelemeIkinciFiyatGoster { get; set; }
        public bool StokListelemeIskontoBilgisiGoster { get; set; }
        public bool StokListelemeOlmayanStokKirmiziGoster { get; set; }
        public bool StokListelemeUcuncuFiyatGoster { get; set; }
        public int StokListelemeIkinciFiyatListeNo { get; set; }
        public int StokListelemeUcuncuFiyatListeNo { get; set; }
        public int depono { get; set; }
        public int odeme_plani { get; set; }
        public double GenislikYuzdesi { get; set; }
        public double YukseklikYuzdesi { get; set; }
        public double StokEklemeSatisFiyatiKaynagiAlisiseYuzdeEkle { get; set; }
        public enum_StokSiralamaSekli SiralamaSekli { get; set; }
        public enum_StokListelemeWebSayfasinaGonderilecek WebSayfasinagonderileceklermi { get; set; }
        public Cari cari { get; set; }
        public FiyatListesi fiyatlistesi { get; set; }
        public DateTime fiyattarih { get; set; }
        public enum_toptan_perakende toptan_perakende { get; set; }
        public enum_SatisAlis evraksatisalis { get; set; }
        public enum_GenelEvrakTipleri evraktipi { get; set; }

        public StokSecimiSettings()
        {
            // Texts start as "" so callers can test, split or compare them without null checks.
            BaslikOzel = "";
            Tag = "";
            SearchString = "";
            AlisFiyatKaynaklari = "";
            SatisFiyatKaynaklari = "";
            DigerFiyatKaynaklari = "";
            DepoMiktarGosterimSekli = "";
            StokListelemeFiyatCins = "";
            StokListelemeIkinciFiyatIsim = "";
            StokListelemeUcuncuFiyatIsim = "";
            ToplamDepoMiktarindanCikartilacakDepolar = "";
            // Width and height are percentages, both 95 by default.
            GenislikYuzdesi = 95;
            YukseklikYuzdesi = 95;
            // A new list shows only the stock code and name; the short and foreign names and every
            // other display flag stay false.
            ListelemeStokKoduGoster = true;
            ListelemeStokIsmiGoster = true;
            // cari and fiyatlistesi start as new, empty objects rather than null, so their members
            // can be read at once.
            cari = new Cari();
            fiyatlistesi = new FiyatListesi();
            // The price date is taken once, at construction; a settings object kept for a while
            // keeps that moment until fiyattarih is set again.
            fiyattarih = DateTime.Now;
        }
    }
}
