using System;
using System.Globalization;
using Fenvelia.Mikro.TablolarV16;
using Fenvelia.Mikro.XamarinForms.Sayfalar;
using Xunit;
using static Fenvelia.Tests.RaporPageTests;
using static Fenvelia.Tests.StokPageTests;

namespace Fenvelia.Tests
{
    /// <summary>
    /// The statement (RaporEkstre) as the cash status page opens it: a tap on a cash box's row, the date pop-up
    /// (today to today), continue; the statement is read from the synced CARI_HESAP_HAREKETLERI.
    /// </summary>
    public class RaporEkstreTests
    {
        static void Hareket(int sira, int tip, double meblag, DateTime tarih)
        {
            string t = tarih.ToString("yyyy-MM-dd 00:00:00");
            Calistir("INSERT INTO CARI_HESAP_HAREKETLERI (cha_cari_cins,cha_kod,cha_grupno,cha_evrakno_seri,cha_evrakno_sira,cha_tip,cha_meblag,cha_tarihi,cha_vade) VALUES (4,'K1',0,'KS'," +
                sira + "," + tip + "," + meblag.ToString(CultureInfo.InvariantCulture) + ",'" + t + "','" + t + "')");
        }

        [Fact]
        public void Tapping_a_cash_box_lists_its_movements_in_the_range_with_the_running_balance()
        {
            using (var host = Oturum(("SenkronizeEt_CARI_HESAP_HAREKETLERI", "1")))
            {
                Tablolar(TabloHelperV16.Get_MikroV16_Tablo_KASALAR(), TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAP_HAREKETLERI());
                Calistir("INSERT INTO KASALAR (kas_kod,kas_isim,kas_tip,kas_doviz_cinsi,kas_firma_no) VALUES ('K1','Merkez Kasa',0,0,0)");
                DateTime bugun = DateTime.Now.Date;
                Hareket(7, 0, 1000, bugun.AddDays(-3));   // before the range: carried over
                Hareket(1, 0, 500, bugun);
                Hareket(2, 1, 200, bugun);
                Hareket(9, 0, 9999, bugun.AddDays(2));    // after the range: left out

                Ac(host, () => new RaporKasaDurum());
                host.WaitFor(() => host.Rows("lv_liste").Count == 1, "the cash box");
                host.Row("lv_liste", 0);
                host.WaitFor(() => host.Find("b_rapor_olustur") != null, "the date choice");
                host.Tap("b_rapor_olustur");
                host.WaitForPage<RaporEkstre>();

                host.WaitFor(() => host.Rows("lv_liste").Count == 3, "the statement rows");
                var satirlar = host.Rows("lv_liste");
                // The carried-over row (sira -1) first, then today's movements with the balance running on.
                Assert.Contains("--1", satirlar[0]);
                Assert.Matches(@"1\.000,00\d* TL \| [^|]+\| 1\.000,00\d* TL$", satirlar[0]);
                Assert.Contains("KS-1", satirlar[1]);
                Assert.Matches(@"\| 500,00\d* TL \| [^|]+\| 1\.500,00\d* TL$", satirlar[1]);
                Assert.Contains("KS-2", satirlar[2]);
                Assert.Matches(@"\| -200,00\d* TL \| [^|]+\| 1\.300,00\d* TL$", satirlar[2]);
                Assert.DoesNotContain(satirlar, s => s.Contains("9.999"));
            }
        }
    }
}
