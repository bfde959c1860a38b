using System.Linq;
using Fenvelia.Mikro.CariHesapHareket;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Locale.Resx;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Vergiler;
using Fenvelia.Mikro.XamarinForms;
using Fenvelia.Mikro.XamarinForms.Sayfalar;
using Xamarin.Forms;
using Xunit;

namespace Fenvelia.Tests
{
    /// <summary>
    /// The document entry page's header tab (EvrakGirisiDetay) and basket rows (EvrakGirisiSepetCell),
    /// behind the licence check as StokPageTests logs in.
    /// </summary>
    public class EvrakDetayTests
    {
        /// <summary>
        /// The person opens a sales order, goes to the header tab and taps the source warehouse: without the right
        /// the page refuses; with it, the warehouse list opens and the chosen warehouse becomes the document's.
        /// </summary>
        [Fact]
        public void Choosing_the_source_warehouse_in_the_header_moves_the_document_to_it()
        {
            using (var host = StokPageTests.OturumAc())
            {
                var sayfa = EvrakGirisiSayfaTests.SatisSiparisiAc(host);
                host.Tap("b_sekme_detay");

                host.Tap("l_kaynakdepo");
                Assert.Contains(AppResource.genel_yetkiniz_yok, host.WaitForDialog().ToString());
                host.Answer(AppResource.genel_tamam);

                AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeDepo").Deger = "1";
                host.Tap("l_kaynakdepo");
                host.Row("lv_liste", host.Rows("lv_liste").ToList().FindIndex(r => r.Contains("Sube")));

                Assert.Equal(2, sayfa._evrak.KaynakDepo.dep_no);
                Assert.Equal("Sube", host.Text("l_kaynakdepo"));
            }
        }

        /// <summary>
        /// The person gives the payment plan as a date 30 days after the document's; opening the date choice again
        /// keeps that plan until another date is chosen (the date dialog is the platform's: the test sets the hidden
        /// picker's date as the dialog does).
        /// </summary>
        [Fact]
        public void Opening_the_payment_date_again_keeps_the_plan_until_a_date_is_chosen()
        {
            using (var host = StokPageTests.OturumAc())
            {
                AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeOdemePlani").Deger = "1";
                var sayfa = EvrakGirisiSayfaTests.SatisSiparisiAc(host);
                host.Tap("b_sekme_detay");

                host.Tap("l_odemeplani");
                RaporPageTests.PopupSatiri(host, AppResource.genel_tarih_secimi);
                DatePicker Tarih(Element e) => e as DatePicker ?? ((IElementController)e).LogicalChildren.Select(Tarih).FirstOrDefault(d => d != null);
                Tarih(sayfa).Date = sayfa._evrak.EvrakTarihi.Date.AddDays(30);
                int plan = sayfa._evrak.odemeplani;
                Assert.NotEqual(0, plan);

                host.Tap("l_odemeplani");
                RaporPageTests.PopupSatiri(host, AppResource.genel_tarih_secimi);
                Assert.Equal(plan, sayfa._evrak.odemeplani);
            }
        }

        /// <summary>
        /// A basket row shows the line's price after its discounts, per unit and for the line; with the user's
        /// "prices with tax" setting both carry the line's tax.
        /// </summary>
        [Fact]
        public void A_discounted_order_line_shows_its_net_price_and_total_without_and_with_tax()
        {
            using (StokPageTests.OturumAc())
            {
                SepetListItem satir = Satir(enum_GenelEvrakTipleri.AlinanSiparis, 2, 100, 10, 0);

                var haric = Hucre(enum_GenelEvrakTipleri.AlinanSiparis, false, satir);
                Assert.StartsWith("90,00 TL", Etiket(haric, "l_fiyat_net"));
                Assert.StartsWith("180,00 TL", Etiket(haric, "l_toplam_tutar"));

                var dahil = Hucre(enum_GenelEvrakTipleri.AlinanSiparis, true, satir);
                Assert.StartsWith("108,00 TL", Etiket(dahil, "l_fiyat_net"));   // 90 and its 20 % tax
                Assert.StartsWith("216,00 TL", Etiket(dahil, "l_toplam_tutar"));
            }
        }

        /// <summary>
        /// An invoice line's net price carries its expenses as well as its discounts, and the tax is taken on both.
        /// </summary>
        [Fact]
        public void An_invoice_lines_net_price_carries_its_expenses_and_their_tax()
        {
            using (StokPageTests.OturumAc())
            {
                SepetListItem satir = Satir(enum_GenelEvrakTipleri.SatisFaturasi, 1, 100, 50, 10);

                var haric = Hucre(enum_GenelEvrakTipleri.SatisFaturasi, false, satir);
                Assert.StartsWith("55,00 TL", Etiket(haric, "l_fiyat_net"));   // 100 less 50, plus 10 % of the 50 left
                var dahil = Hucre(enum_GenelEvrakTipleri.SatisFaturasi, true, satir);
                Assert.StartsWith("66,00 TL", Etiket(dahil, "l_fiyat_net"));
            }
        }

        /// <summary>
        /// A sales invoice's basket lists its scanned line with the user's default display settings (no quantity or
        /// photo shown).
        /// </summary>
        [Fact]
        public void A_sales_invoices_basket_lists_its_line_with_the_default_settings()
        {
            using (var host = StokPageTests.OturumAc())
            {
                EvrakGirisiSayfaTests.SatisSiparisiAc(host, enum_GenelEvrakTipleri.SatisFaturasi, "SatisFaturasiZiyaretDisiGirebilir");
                DepoEvrakTests.Tara(host, "8690000000011");

                Assert.Single(host.Rows("lv_liste"));
                host.Phone.RunUntilIdle();   // the drawn row's layout pass
            }
        }

        /// <summary>
        /// One line of S1 on a new document of that type, added as the page adds it (Evrak.AddUrun) with a discount
        /// in percent of the gross amount and an expense in percent of what the discount left; tax pointer 1 is 20 %.
        /// </summary>
        static SepetListItem Satir(enum_GenelEvrakTipleri tip, double miktar, double fiyat, double iskonto, double masraf)
        {
            AppBase._vergitanimlari[1] = new VergiTanimi { KisaAdi = "KDV", UzunAdi = "KDV %20", Yuzde = 20 };
            AppBase.KullaniciParametreleri._GetParametre("StokListelemeKurusHaneSayisi").Deger = "2";
            var evrak = new Evrak(tip, true, false, enum_KapamaSekli.AcikHesap, enum_cha_normal_Iade.Normal, enum_cha_ticaret_turu.Normal_Alis_Satis);
            evrak.Parametreler.vergitanimlari = AppBase._vergitanimlari;
            Stok stok = StokSqlite.GetStok("S1", enum_toptan_perakende.Toptan);
            stok.ekleme_bilgileri.Miktar = miktar;
            stok.ekleme_bilgileri.vergi_pntr = 1;
            stok.ekleme_bilgileri.sth_birim_pntr = 1;
            var bf = stok.ekleme_bilgileri.BirimFiyat;
            bf.FiyatBrut = fiyat;
            bf.Iskonto_1_UygulamaSekli = (int)enum_IskontoMasrafUygulamaSekli.BrutToplamdanYuzde;
            bf.Iskonto_1_YuzdeVeyaMiktar = iskonto;
            bf.Masraf_1_UygulamaSekli = (int)enum_IskontoMasrafUygulamaSekli.BrutToplamdanYuzde;
            bf.Masraf_1_YuzdeVeyaMiktar = masraf;
            Assert.Equal(enum_evrak_siparis_ekleme_sonuc.Basarili, evrak.AddUrun(stok, null));
            return evrak.GetSepetListItems().Single();
        }

        /// <summary>The basket's row for that line, as the basket list builds it with the user's display settings.</summary>
        static EvrakGirisiSepetCell Hucre(enum_GenelEvrakTipleri tip, bool kdvDahil, SepetListItem satir)
        {
            var ayarlar = new SepetListelemeSettings
            {
                EvrakTipi = tip, YeniKayit = true, KdvDahilGoster = kdvDahil,
                SepetKodGoster = true, SepetIsimGoster = true, SepetBrutFiyatGoster = true, SepetIskontoBilgisiGoster = true,
                SepetNetFiyatGoster = true, SepetMiktarGoster = true, SepetToplamTutarGoster = true,
            };
            return new EvrakGirisiSepetCell(ayarlar) { BindingContext = satir };
        }

        static string Etiket(EvrakGirisiSepetCell hucre, string isim)
        {
            var alan = typeof(EvrakGirisiSepetCell).GetField(isim, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            return ((Label)alan.GetValue(hucre)).Text;
        }
    }
}
