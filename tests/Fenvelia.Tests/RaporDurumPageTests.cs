using Fenvelia.Mikro.Locale.Resx;
using Fenvelia.Mikro.TablolarV16;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Sayfalar;
using Xunit;
using static Fenvelia.Tests.RaporPageTests;
using static Fenvelia.Tests.StokPageTests;

namespace Fenvelia.Tests
{
    /// <summary>
    /// The status reports of AnaSayfa.IadeTalepRapor's RaporAc (cash boxes, banks, customers without movement), behind the
    /// licence check: the setup is RaporPageTests' (company row and logged-in state as FirmaEkleme and Giris write
    /// them, tables by TabloHelperV16), then each page is opened as the menu opens it.
    /// </summary>
    public class RaporDurumPageTests
    {
        /// <summary>An account movement (borç 0 / alacak 1) of a customer (0), bank (2) or cash box (4).</summary>
        static void Hareket(int cins, string kod, int grupno, int tip, double meblag, string tarih = "2024-03-05 00:00:00")
        {
            Calistir("INSERT INTO CARI_HESAP_HAREKETLERI (cha_cari_cins,cha_kod,cha_grupno,cha_tip,cha_meblag,cha_tarihi,cha_vade) VALUES (" +
                cins + ",'" + kod + "'," + grupno + "," + tip + "," + meblag.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",'" + tarih + "','" + tarih + "')");
        }

        [Fact]
        public void Cash_status_lists_each_cash_box_with_its_balance()
        {
            using (var host = Oturum())
            {
                Tablolar(TabloHelperV16.Get_MikroV16_Tablo_KASALAR(), TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAP_HAREKETLERI());
                Calistir("INSERT INTO KASALAR (kas_kod,kas_isim,kas_tip,kas_doviz_cinsi,kas_firma_no) VALUES ('K1','Merkez Kasa',0,0,0),('K2','Döviz Kasa',0,1,0)");
                Hareket(4, "K1", 0, 0, 1500);
                Hareket(4, "K1", 0, 1, 250);
                Hareket(4, "K2", 0, 1, 40);
                Hareket(0, "K1", 0, 0, 999);   // a customer with the same code stays out

                // AnaSayfa.IadeTalepRapor RaporAc("Kasa_Durum_Analizi")
                Ac(host, () => new RaporKasaDurum());

                host.WaitFor(() => host.Rows("lv_liste").Count == 2, "the cash boxes");
                var satirlar = host.Rows("lv_liste");
                Assert.Contains("Merkez Kasa", satirlar[0]);
                Assert.Matches(@"1\.250,00\d* TL \(" + AppResource.genel_borclu + @"\)", satirlar[0]);
                Assert.Contains("Döviz Kasa", satirlar[1]);
                Assert.Matches(@"40,00\d* USD \(" + AppResource.genel_alacakli + @"\)", satirlar[1]);
            }
        }

        [Fact]
        public void Bank_status_lists_each_bank_with_its_balance_in_the_picked_groups()
        {
            using (var host = Oturum())
            {
                Tablolar(TabloHelperV16.Get_MikroV16_Tablo_BANKALAR(), TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAP_HAREKETLERI());
                Calistir("INSERT INTO BANKALAR (ban_kod,ban_ismi,ban_sube,ban_doviz_cinsi,ban_firma_no) VALUES ('B1','Ziraat','Merkez',0,0),('B2','Garanti','Kadıköy',0,0)");
                Hareket(2, "B1", 1, 0, 3000);
                Hareket(2, "B1", 1, 1, 500);
                Hareket(2, "B1", 3, 0, 700);    // a cheque group that was not picked
                Hareket(2, "B2", 1, 1, 120);

                // AnaSayfa.IadeTalepRapor RaporAc("Banka_Durum_Analizi"): the group pop-up starts with group 1 (bank deposit) picked;
                // Bankadurumtipsecimi_OnItemSelected joins the picked codes and opens the page with them.
                var secilen = new System.Collections.Generic.List<GenelList> { new GenelList("1", "Banka mevduat") };
                string kodlar = "", virgul = "";
                foreach (GenelList gl in secilen) { kodlar += virgul + gl.Kod; virgul = ","; }
                Ac(host, () => new RaporBankaDurum(kodlar));

                host.WaitFor(() => host.Rows("lv_liste").Count == 2, "the banks");
                var satirlar = host.Rows("lv_liste");
                Assert.Contains("Ziraat", satirlar[0]);
                Assert.Matches(@"2\.500,00\d* TL \(" + AppResource.genel_borclu + @"\)", satirlar[0]);
                Assert.Contains("Garanti", satirlar[1]);
                Assert.Matches(@"120,00\d* TL \(" + AppResource.genel_alacakli + @"\)", satirlar[1]);
            }
        }

        [Fact]
        public void Customers_without_movement_leave_out_the_customer_with_a_movement()
        {
            using (var host = Oturum(("CariPersonelKodu", "P1")))
            {
                Tablolar(TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAPLAR(), TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAP_HAREKETLERI(),
                    TabloHelperV16.Get_MikroV16_Tablo_CARI_PERSONEL_TANIMLARI());
                Calistir("INSERT INTO CARI_PERSONEL_TANIMLARI (cari_per_kod,cari_per_adi,cari_per_soyadi) VALUES ('P1','Ali','Kaya')");
                Calistir("INSERT INTO CARI_HESAPLAR (cari_kod,cari_unvan1,cari_temsilci_kodu) VALUES ('120.01','Alfa Market','P1'),('120.02','Beta Ltd','P1'),('120.03','Gama AŞ','P2')");
                Hareket(0, "120.01", 0, 0, 100);

                // AnaSayfa.IadeTalepRapor RaporAc("Hareket_Gormeyen_Cariler")
                Ac(host, () => new RaporHareketGormeyenCariler());

                host.WaitFor(() => host.Rows("lv_liste").Count > 0, "the customers without movement");
                var satir = Assert.Single(host.Rows("lv_liste"));   // 120.01 moved, 120.03 is another rep's
                Assert.Contains("Beta Ltd", satir);
                Assert.Contains("(P1) Ali Kaya", satir);
            }
        }
    }
}
