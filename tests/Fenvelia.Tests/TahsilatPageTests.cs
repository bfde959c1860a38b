/*
 * Drives the collection and expense pop-ups directly on a bare page, checking that pressing add
 * shows a required-field toast and raises nothing until the object being edited holds the needed
 * values. Each test builds and shows its pop-up on the main thread, lets the phone run until idle,
 * and then presses add through Ekle. Ekle finds the button by its text in the logical tree.
 */
using System.Collections.Generic;
using Fenvelia.Mikro.CariHesapHareket;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Locale.Resx;
using Fenvelia.Mikro.Tahsilatlar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Ekleme;
using Xamarin.Forms;
using Xunit;

namespace Fenvelia.Tests
{
    /// <summary>
    /// The collection and expense pop-ups (TahsilatEkleme, MasrafEkleme) behind the licence check: the setup (MenuTests.AnaSayfaAc) writes the company row and the
    /// logged-in state as FirmaEkleme and Giris write them and opens AnaSayfa through Giris.AnaSayfaAc. The test
    /// opens the pop-up on a page of its own the way EvrakGirisiSepet does, with the cash box it fills in.
    /// </summary>
    public class TahsilatPageTests
    {
        [Fact]
        public void A_collection_of_zero_is_refused_and_one_with_an_amount_is_raised()
        {
            using (var host = MenuTests.AnaSayfaAc())
            {
                var evrak = new Evrak(enum_GenelEvrakTipleri.tahsilat, true, false, enum_KapamaSekli.AcikHesap, enum_cha_normal_Iade.Normal, enum_cha_ticaret_turu.Normal_Alis_Satis);
                evrak.cari.cari_kod = "120.01";
                // The cash box is filled in here, but the amount is left unset, so the first press
                // is refused for the amount.
                var tahsilat = new Tahsilat { kasa_banka_kodu = "100" };
                var eklenen = new List<Tahsilat>();
                TahsilatEkleme popup = null;
                // The pop-up is created on the main thread, and popup is assigned inside this
                // callback. It is only read after RunUntilIdle below has run that callback.
                Device.BeginInvokeOnMainThread(() =>
                {
                    // EvrakGirisi's page and its full-screen AbsoluteLayout, where EvrakGirisiSepet places the pop-up.
                    var sayfa = new ContentPage { Content = new AbsoluteLayout() };
                    popup = new TahsilatEkleme(sayfa, (AbsoluteLayout)sayfa.Content, AppResource.evrakgirisi_tahsilat_girisi, evrak, tahsilat);
                    popup.OnTahsilatEkleEkle += (s, t) => eklenen.Add(t);
                    popup.Show();
                });
                host.Phone.RunUntilIdle();

                Ekle(host, popup, AppResource.evrakgirisi_tahsilat_ekle);
                Assert.Contains(AppResource.evrakgirisi_tahsilat_tutari_girilmek_zorunda, host.Toasts);
                Assert.Empty(eklenen);

                // Setting the amount on the same Tahsilat the pop-up holds is enough for the next
                // press. The event hands that object back, so its tutar reads 150.
                tahsilat.tutar = 150;
                Ekle(host, popup, AppResource.evrakgirisi_tahsilat_ekle);
                Assert.Equal(150, Assert.Single(eklenen).tutar);
            }
        }

        [Fact]
        public void An_expense_needs_its_code_and_an_amount_before_it_is_raised()
        {
            using (var host = MenuTests.AnaSayfaAc())
            {
                var masraf = new Fenvelia.Mikro.Masraflar.Masraf();
                var eklenen = new List<Fenvelia.Mikro.Masraflar.Masraf>();
                MasrafEkleme popup = null;
                Device.BeginInvokeOnMainThread(() =>
                {
                    var sayfa = new ContentPage { Content = new AbsoluteLayout() };
                    popup = new MasrafEkleme(sayfa, (AbsoluteLayout)sayfa.Content, AppResource.evrakgirisi_masraf_girisi, masraf);
                    popup.OnMasrafEkle += (s, m) => eklenen.Add(m);
                    popup.Show();
                });
                host.Phone.RunUntilIdle();

                // With neither the code nor the amount set, the code is what the first press
                // reports.
                Ekle(host, popup, AppResource.evrakgirisi_masraf_ekle);
                Assert.Contains(AppResource.evrakgirisi_masraf_kodu_girilmek_zorunda, host.Toasts);

                // Now the code is set and tutar is still unset, so the refusal moves on to the
                // amount. eklenen stays empty across both refusals.
                masraf.his_kod = "770.01";
                Ekle(host, popup, AppResource.evrakgirisi_masraf_ekle);
                Assert.Contains(AppResource.evrakgirisi_masraf_tutari_girilmek_zorunda, host.Toasts);
                Assert.Empty(eklenen);

                masraf.tutar = 40;
                Ekle(host, popup, AppResource.evrakgirisi_masraf_ekle);
                Assert.Equal("770.01", Assert.Single(eklenen).his_kod);
            }
        }

        /// <summary>The person taps the pop-up's add button.</summary>
        static void Ekle(AppHost host, Element popup, string metin)
        {
            // Depth-first search through LogicalChildren that returns the first Button whose Text
            // equals metin, or null if none matches.
            Button ara(Element e)
            {
                if (e is Button b && b.Text == metin) return b;
                foreach (var c in ((IElementController)e).LogicalChildren) { var r = ara(c); if (r != null) return r; }
                return null;
            }
            var buton = ara(popup);
            // The click is sent on the main thread, as a tap would be. RunUntilIdle then lets the
            // handlers and any toast finish before the caller asserts.
            Device.BeginInvokeOnMainThread(() => ((IButtonController)buton).SendClicked());
            host.Phone.RunUntilIdle();
        }
    }
}
