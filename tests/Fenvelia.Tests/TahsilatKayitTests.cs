using System.Linq;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.XamarinForms;
using Xunit;

namespace Fenvelia.Tests
{
    /// <summary>
    /// The money documents of AnaSayfa's menu: a cash collection, a cheque collection and an expense,
    /// entered behind the licence check as a person does (StokPageTests' company, EvrakGirisiSayfaTests' way of
    /// opening a document from the menu) and saved as records to be sent (the sending step: EvrakKayitTests).
    /// The zero amount's refusal by the collection pop-up: TahsilatPageTests.
    /// </summary>
    public class TahsilatKayitTests
    {
        [Fact]
        public void A_cash_collection_for_a_seed_customer_is_saved_to_be_sent()
        {
            using (var host = StokPageTests.OturumAc())
            {
                KasaTanimla();
                var sayfa = EvrakGirisiSayfaTests.SatisSiparisiAc(host, enum_GenelEvrakTipleri.Tahsilat, "TahsilatMakbuzuZiyaretDisiGirebilir");

                host.Tap("b_sekme_sepet");
                host.Tap("i_arti");
                host.Tap("l_tutar");
                host.Type("e_veri", "150");
                host.Tap("b_onayla");
                host.Tap("b_ekle");

                var evrak = Kaydet(host);
                Assert.Equal(enum_GenelEvrakTipleri.Tahsilat, evrak.evraktipi);
                Assert.Equal("120.01", evrak.cari.cari_kod);
                var cha = Assert.Single(evrak.GetTahsilatHareketleri());
                Assert.Equal(("100.01", 150.0), (cha.cha_kasa_hizkod, cha.cha_meblag));
            }
        }

        [Fact]
        public void A_cheque_collection_for_a_seed_customer_with_its_details_is_saved_to_be_sent()
        {
            using (var host = StokPageTests.OturumAc())
            {
                KasaTanimla();
                StokPageTests.Calistir("INSERT INTO KASALAR (kas_kod,kas_isim,kas_doviz_cinsi) VALUES ('101.01','Cek Portfoyu',0)");
                StokPageTests.Calistir("INSERT INTO TCMB_BANKA_SUBELERI (tcmb_banka_kodu,tcmb_banka_adi,tcmb_il_kodu,tcmb_il_adi,tcmb_sube_kodu,tcmb_sube_adi) VALUES ('0010','Ziraat Bankasi','34','Istanbul','0123','Kadikoy')");
                AppBase.KullaniciParametreleri._GetParametre("DefaultMusteriCekiKasaKodu").Deger = "101.01";
                AppBase.KullaniciParametreleri._GetParametre("TahsilatCekDetayiGirilsin").Deger = "1";
                EvrakGirisiSayfaTests.SatisSiparisiAc(host, enum_GenelEvrakTipleri.Tahsilat, "TahsilatMakbuzuZiyaretDisiGirebilir");

                host.Tap("b_sekme_sepet");
                host.Tap("i_arti");
                host.Tap("l_cinsi");
                host.Row("lv_liste", 1);   // Müşteri Çeki
                host.Tap("l_tutar");
                host.Type("e_veri", "500");
                host.Tap("b_onayla");
                host.Tap("b_ekle");
                // The cheque's bank, city and branch, then its details.
                host.Row("lv_liste", 0);
                host.Row("lv_liste", 0);
                host.Row("lv_liste", 0);
                host.Type("e_cekno", "C-778");
                host.Tap("b_ekle");

                var cha = Assert.Single(Kaydet(host).GetTahsilatHareketleri());
                Assert.Equal((Mikro.CariHesapHareket.enum_cha_cinsi.Cek, "101.01", 500.0), (cha.cha_cinsi, cha.cha_kasa_hizkod, cha.cha_meblag));
                Assert.Equal(("C-778", "0010", "0123", "Kadikoy"), (cha.sck_no, cha.Sck_TCMB_Banka_kodu, cha.Sck_TCMB_Sube_kodu, cha.sck_sube_adres2));
            }
        }

        [Fact]
        public void An_expense_is_saved_to_be_sent()
        {
            using (var host = StokPageTests.OturumAc())
            {
                KasaTanimla();
                StokPageTests.Calistir("INSERT INTO HIZMET_HESAPLARI (hiz_kod,hiz_isim) VALUES ('770.01','Yakit')");
                EvrakGirisiSayfaTests.SatisSiparisiAc(host, enum_GenelEvrakTipleri.Masraf);   // the expense has no visit rule

                host.Tap("b_sekme_sepet");
                host.Tap("i_arti");
                host.Tap("l_masrafkodu");
                host.Row("lv_liste", 0);
                host.Tap("l_tutar");
                host.Type("e_veri", "40");
                host.Tap("b_onayla");
                host.Tap("b_ekle");

                var evrak = Kaydet(host);
                Assert.Equal(enum_GenelEvrakTipleri.Masraf, evrak.evraktipi);
                var cha = Assert.Single(evrak.GetHizmetHareketleri());
                Assert.Equal("770.01", cha.cha_kasa_hizkod);
            }
        }

        /// <summary>The company's TL cash box as the update stores it, the user's default cash box, records to be sent.</summary>
        static void KasaTanimla()
        {
            StokPageTests.Calistir("INSERT INTO KASALAR (kas_kod,kas_isim,kas_doviz_cinsi) VALUES ('100.01','Merkez Kasa TL',0)");
            AppBase.KullaniciParametreleri._GetParametre("DefaultNakitKasaKodu").Deger = "100.01";
            AppBase.KullaniciParametreleri._GetParametre("DefaultEvrakKayitDurumu").Deger = "Aktarilacak";
        }

        /// <summary>The person saves on the Kayit tab; the one record in the offline queue, to be sent.</summary>
        internal static Evrak Kaydet(AppHost host)
        {
            host.Tap("b_sekme_kayit");
            host.Tap("b_evrak_kaydet");
            host.WaitFor(() => EvrakKayitTests.Kuyruk().Count == 1, "the saved record");
            var kayit = EvrakKayitTests.Kuyruk().Single();
            Assert.Equal(enum_EvrakAktarimDurumu.Aktarilacak, kayit.AktarimDurumu);
            return Evrak.ReadFromByteArray(kayit.Evrak);
        }
    }
}
