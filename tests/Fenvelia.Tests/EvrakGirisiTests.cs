using System.Collections.Generic;
using System.Linq;
using Fenvelia.Mikro.CariHesapHareket;
using Fenvelia.Mikro.Depolar;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Vergiler;
using Xunit;

namespace Fenvelia.Tests
{
    /// <summary>
    /// The document's basket totals as the entry pages show them (EvrakGirisiKayit reads GetAraToplam,
    /// GetIskontoTutari, GetKdvTutari and GetYekun): each line's discounts in order, then its expenses,
    /// then tax by the line's tax pointer. (EvrakBelgeTests has the four discount kinds on an invoice, the
    /// currency, merged lines and the line limit.)
    /// </summary>
    public class EvrakToplamTests
    {
        static Evrak YeniEvrak(enum_GenelEvrakTipleri tip)
        {
            var evrak = new Evrak(tip, true, false, enum_KapamaSekli.AcikHesap, enum_cha_normal_Iade.Normal, enum_cha_ticaret_turu.Normal_Alis_Satis);
            // Tax pointer 0 is tax-free, 1 is 20 %, as Mikro's tax table numbers them.
            evrak.Parametreler.vergitanimlari = new List<VergiTanimi> { new VergiTanimi { Yuzde = 0 }, new VergiTanimi { Yuzde = 20 } };
            evrak.cari.cari_kod = "120.01";
            return evrak;
        }

        static Stok Satir(string kod, double miktar, double fiyat, int vergi_pntr)
        {
            var stok = new Stok { sto_kod = kod, sto_isim = kod };
            stok.ekleme_bilgileri.Miktar = miktar;
            stok.ekleme_bilgileri.BirimFiyat.FiyatBrut = fiyat;
            stok.ekleme_bilgileri.vergi_pntr = vergi_pntr;
            return stok;
        }

        [Fact]
        public void Sales_order_discounts_the_gross_then_the_remainder_and_taxes_what_is_left()
        {
            Evrak evrak = YeniEvrak(enum_GenelEvrakTipleri.AlinanSiparis);
            Stok stok = Satir("S1", 2, 100, 1);
            var bf = stok.ekleme_bilgileri.BirimFiyat;
            bf.Iskonto_1_UygulamaSekli = (int)enum_IskontoMasrafUygulamaSekli.BrutToplamdanYuzde;
            bf.Iskonto_1_YuzdeVeyaMiktar = 10;
            bf.Iskonto_2_UygulamaSekli = (int)enum_IskontoMasrafUygulamaSekli.AraToplamdanYuzde;
            bf.Iskonto_2_YuzdeVeyaMiktar = 10;

            Assert.Equal(enum_evrak_siparis_ekleme_sonuc.Basarili, evrak.AddUrun(stok, new Depo { dep_no = 1 }));

            var satir = evrak.GetSiparisler().Single();
            Assert.Equal(200, satir.sip_tutar, 6);
            Assert.Equal(20, satir.sip_iskonto_1, 6);   // 10 % of the gross 200
            Assert.Equal(18, satir.sip_iskonto_2, 6);   // 10 % of the 180 left
            Assert.Equal(38, evrak.GetIskontoTutari(), 6);
            Assert.Equal(32.4, evrak.GetKdvTutari(), 6); // 20 % of 162
            Assert.Equal(194.4, evrak.GetYekun(), 6);
        }

        [Fact]
        public void A_line_whose_tax_pointer_is_not_in_the_tax_table_is_not_taxed()
        {
            Evrak evrak = YeniEvrak(enum_GenelEvrakTipleri.SatisFaturasi);
            evrak.AddUrun(Satir("S2", 2, 100, 7), null);

            Assert.Equal(0, evrak.GetKdvTutari(), 6);
            Assert.Equal(200, evrak.GetYekun(), 6);
        }

        [Fact]
        public void Expenses_are_added_after_the_discounts_and_taxed_with_the_line()
        {
            Evrak evrak = YeniEvrak(enum_GenelEvrakTipleri.SatisFaturasi);
            Stok stok = Satir("S3", 1, 100, 1);
            var bf = stok.ekleme_bilgileri.BirimFiyat;
            bf.Iskonto_1_UygulamaSekli = (int)enum_IskontoMasrafUygulamaSekli.BrutToplamdanYuzde;
            bf.Iskonto_1_YuzdeVeyaMiktar = 50;
            bf.Masraf_1_UygulamaSekli = (int)enum_IskontoMasrafUygulamaSekli.BrutToplamdanYuzde;
            bf.Masraf_1_YuzdeVeyaMiktar = 10;

            evrak.AddUrun(stok, null);

            Assert.Equal(5, evrak.GetMasrafTutari(), 6);   // 10 % of the discounted 50
            Assert.Equal(11, evrak.GetKdvTutari(), 6);     // 20 % of 55
            Assert.Equal(66, evrak.GetYekun(), 6);
        }
    }
}
