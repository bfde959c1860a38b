/*
 * Reuses StokPageTests' seeded company and adds package PK1 of six S1. It opens StokPaketSecimi
 * over an empty page and checks that OnPaketSelected reports the chosen package's code and the
 * count typed in e_miktar.
 */
using Fenvelia.Mikro.Stoklar.StokPaketleri;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using Xamarin.Forms;
using Xunit;

namespace Fenvelia.Tests
{
    /// <summary>
    /// A package choice fills the amount, on StokPageTests' company. The package pop-up is opened as
    /// EvrakGirisiSepet.OnSepetArtiClickedPaket does, over a page's AbsoluteLayout.
    /// </summary>
    public class StokPaketTests
    {
        [Fact]
        public void A_package_choice_hands_back_the_package_and_its_count()
        {
            using (var host = StokPageTests.OturumAc())
            {
                // Package PK1: 6 of S1 at 500.
                StokPageTests.Calistir("INSERT INTO STOK_PAKET_TANIMLARI (pak_Guid,pak_kod,pak_stokkod,pak_ismi,pak_miktar,pak_fiyat,pak_satirno) " +
                    "VALUES (randomblob(16),'PK1','S1','Cay kolisi',6,500,1)");

                // The event handler fills kod and adet. kod stays null until a package is chosen,
                // which the WaitFor below polls.
                string kod = null;
                int adet = 0;
                Device.BeginInvokeOnMainThread(async () =>
                {
                    var anayapi = new AbsoluteLayout();
                    var sayfa = new ContentPage { Content = anayapi };
                    await host.Page.Navigation.PushAsync(sayfa, false);
                    // The list comes from StokPaketSqlite.GetPaketGenelList, so it holds the PK1
                    // row inserted above. Only one package can be chosen.
                    var settings = new GenelListSecimiSettings
                    {
                        secili_kodlar = "", MultiSelect = false, BaslikOzel = "Paket seçimi",
                        liste = StokPaketSqlite.GetPaketGenelList(),
                        GenislikYuzdesi = 95, YukseklikYuzdesi = 95, AramaGoster = true, KodGoster = true
                    };
                    var popup = new StokPaketSecimi(sayfa, anayapi, settings);
                    popup.OnPaketSelected += (s, tag, secilen, paketMiktar) => { kod = secilen[0].Kod; adet = paketMiktar; };
                    popup.Show();
                });
                host.Phone.RunUntilIdle();

                // The count is typed before the row tap, so the value in e_miktar is the one the
                // event hands back.
                host.Type("e_miktar", "3");
                host.Row("lv_liste", 0);
                host.WaitFor(() => kod != null, "the package choice");

                Assert.Equal("PK1", kod);
                Assert.Equal(3, adet);
                // Three packages of 6 pieces each make 18 pieces of S1.
                Assert.Equal(18, StokPaketSqlite.GetStokPaket(kod)[0].pak_miktar * adet);
            }
        }
    }
}
