using System.Linq;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.XamarinForms.Sayfalar;
using Xamarin.Forms;
using Xunit;

namespace Fenvelia.Tests
{
    /// <summary>
    /// The colour and size amounts grid, on StokPageTests' company. Nothing in the tree opens
    /// StokRenkBedenDetayi yet, so the test opens it as a stock screen would: the stock, its warehouse, and
    /// 0 for "every colour" and "every size".
    /// </summary>
    public class StokRenkBedenTests
    {
        [Fact]
        public void A_colour_and_size_stock_shows_its_amount_per_colour_and_size()
        {
            using (var host = StokPageTests.OturumAc())
            {
                // S1 in colours Kirmizi, Mavi and sizes S, M; its warehouse 1 entry (20) split as
                // Kirmizi S 5, Kirmizi M 7, Mavi S 8 (BdnHar_BedenNo = (colour - 1) * 40 + size).
                StokPageTests.Calistir("UPDATE STOKLAR SET sto_renk_kodu='RNK',sto_beden_kodu='BDN' WHERE sto_kod='S1'");
                StokPageTests.Calistir("INSERT INTO STOK_RENK_TANIMLARI (rnk_kodu,rnk_ismi,rnk_kirilim_1,rnk_kirilim_2) VALUES ('RNK','Renkler','Kirmizi','Mavi')");
                StokPageTests.Calistir("INSERT INTO STOK_BEDEN_TANIMLARI (bdn_kodu,bdn_ismi,bdn_kirilim_1,bdn_kirilim_2) VALUES ('BDN','Bedenler','S','M')");
                foreach (var (no, miktar) in new[] { (1, 5), (2, 7), (41, 8) })
                    StokPageTests.Calistir("INSERT INTO BEDEN_HAREKETLERI (BdnHar_Guid,BdnHar_Har_uid,BdnHar_Tipi," +
                        "BdnHar_BedenNo,BdnHar_HarGor) SELECT randomblob(16),sth_Guid," + (int)enum_BdnHar_Tipi.StokHareket + "," + no + "," + miktar +
                        " FROM STOK_HAREKETLERI WHERE sth_stok_kod='S1' AND sth_giris_depo_no=1");

                StokRenkBedenDetayi sayfa = null;
                Device.BeginInvokeOnMainThread(async () =>
                {
                    sayfa = new StokRenkBedenDetayi(StokSqlite.GetStok("S1", enum_toptan_perakende.Perakende), 1, 0, 0);
                    await host.Page.Navigation.PushAsync(sayfa, false);
                });
                host.WaitForPage<StokRenkBedenDetayi>();
                host.Phone.RunUntilIdle();

                var grid = (Grid)((ScrollView)sayfa.FindByName<StackLayout>("s_ana").Children.Single()).Content;
                var satirlar = grid.Children.OfType<Label>().GroupBy(Grid.GetRow)
                    .ToDictionary(g => g.Single(l => Grid.GetColumn(l) == 0).Text.Trim(), g => g.Single(l => Grid.GetColumn(l) == 1).Text);
                Assert.Equal(3, satirlar.Count);
                Assert.Equal("5", satirlar["Kirmizi S :"]);
                Assert.Equal("7", satirlar["Kirmizi M :"]);
                Assert.Equal("8", satirlar["Mavi S :"]);
            }
        }
    }
}
