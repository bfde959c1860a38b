using System.Collections.Generic;
using Fenvelia.Mikro.Evraklar;

namespace Fenvelia.Mikro.XamarinForms
{
    /// <summary>
    /// The members of AppBase whose types the data layer holds: currencies, taxes, promotions,
    /// the listing choices and the document names.
    /// </summary>
    public static partial class AppBase
    {
        public static Dovizler.DovizCinsiTanimlari _doviz_cinsi_tanimlari;
        public static List<Vergiler.VergiTanimi> _vergitanimlari = new List<Vergiler.VergiTanimi>();
        public static List<Promosyon.PromosyonTanimi> _PromosyonTanimlari;

        public static CariHesaplar.enum_CariListelemeSecenekleri CariListelemeSecenek;
        public static Stoklar.enum_StokListelemeSecenekleri StokListelemeSecenek;

        /// <summary>
        /// Starts the promotions with an empty list; documents read it while they are entered.
        /// </summary>
        public static void InitPromosyon()
        {
            _PromosyonTanimlari = new List<Promosyon.PromosyonTanimi>();
        }

        /// <summary>
        /// The name of a document type as the menus show it. teklif names an order as a given
        /// offer, iade a purchase invoice as the sales-checked return; the menus pass kisa false.
        /// </summary>
        public static string GetEvrakIsmi(enum_GenelEvrakTipleri tip, bool teklif, bool iade, bool kisa)
        {
            switch (tip)
            {
                case enum_GenelEvrakTipleri.SatisFaturasi: return "Satış Faturası";
                case enum_GenelEvrakTipleri.SatisIrsaliyesi: return "Satış İrsaliyesi";
                case enum_GenelEvrakTipleri.AlisFaturasi: return iade ? "Satış Kontrollü İade Alış Faturası" : "Alış Faturası";
                case enum_GenelEvrakTipleri.AlisIrsaliyesi: return "Alış İrsaliyesi";
                case enum_GenelEvrakTipleri.AlinanSiparis: return teklif ? "Verilen Teklif" : "Alınan Sipariş";
                case enum_GenelEvrakTipleri.Tahsilat: return "Tahsilat Makbuzu";
                case enum_GenelEvrakTipleri.Tediye: return "Tediye Makbuzu";
                case enum_GenelEvrakTipleri.SayimSonuclariGirisFisi: return "Sayım Sonuçları Giriş Fişi";
                case enum_GenelEvrakTipleri.DepolarArasiSevk: return "Depolar Arası Sevk";
                case enum_GenelEvrakTipleri.DepolarArasiSiparis: return "Depolar Arası Sipariş";
                case enum_GenelEvrakTipleri.DepolarArasiNakliyeFisi: return "Depolar Arası Nakliye Fişi";
                case enum_GenelEvrakTipleri.DepolarArasiNakliyeOnaylama: return "Depolar Arası Nakliye Onaylama";
                case enum_GenelEvrakTipleri.BarkodKontrolluFaturaOnaylama: return "Barkod Kontrollü Fatura Onaylama";
                case enum_GenelEvrakTipleri.Masraf: return "Masraf Fişi";
                case enum_GenelEvrakTipleri.ProformaSiparis: return "Proforma Sipariş";
                case enum_GenelEvrakTipleri.VerilenSiparis: return "Verilen Sipariş";
                case enum_GenelEvrakTipleri.StokFiyatEtiketiYazdirma: return "Stok Fiyat Etiketi";
                case enum_GenelEvrakTipleri.StokEtiketBasimi: return "Stok Etiket Basımı";
                case enum_GenelEvrakTipleri.SatinAlmaTalep: return "Satın Alma Talebi";
                case enum_GenelEvrakTipleri.AlisIadeTalepFisiSatisinIadesi: return "İade Talep Fişi (Satışın İadesi)";
                case enum_GenelEvrakTipleri.SatisIadeTalepFisiAlisinIadesi: return "İade Talep Fişi (Alışın İadesi)";
                case enum_GenelEvrakTipleri.SarfCikisiDepoFisi: return "Sarf Çıkışı Depo Fişi";
                case enum_GenelEvrakTipleri.MuhurIleMalKabulu: return "Mühür ile Mal Kabulü";
                case enum_GenelEvrakTipleri.StokVirmanFisi: return "Stok Virman Fişi";
                case enum_GenelEvrakTipleri.SayimGirisiDepoFisi: return "Sayım Girişi Depo Fişi";
                default: return tip.ToString();
            }
        }
    }
}
