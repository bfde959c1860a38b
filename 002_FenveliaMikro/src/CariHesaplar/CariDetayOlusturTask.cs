/*
 * Fills a CariDetayBilgileri from the local database according to its Parametreler, then raises
 * OnCariDetayBilgileriBitti with the same object. The cari must already be set on the object,
 * because every query uses its code and the currency and definition codes stored on it. The
 * balance is always read first, since the collection list takes it as input, and the average due
 * date is then derived from that list. The other sections are queried only when a visibility flag
 * that needs them is set.
 */
using System;
using Fenvelia.Mikro.CariHesapHareket;
using Fenvelia.Mikro.CariHesaplar.CariBolgeleri;
using Fenvelia.Mikro.CariHesaplar.CariEkstresi;
using Fenvelia.Mikro.CariHesaplar.CariGruplari;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Stoklar.FiyatListeleri;
using Fenvelia.Mikro.Temsilciler;

namespace Fenvelia.Mikro.CariHesaplar
{
    /// <summary>
    /// Cari detay sayfasinin bilgilerini Parametreler'e gore yerel veritabanindan hesaplar; gosterilmeyecek
    /// bilgiler hesaplanmaz. Bittiginde OnCariDetayBilgileriBitti ayni nesneyle cagrilir.
    /// </summary>
    public class CariDetayOlusturTask
    {
        /// <summary>
        /// Receives the sender task and the same instance that was passed to Baslat.
        /// </summary>
        public delegate void CariDetayBilgileriBittiHandler(object sender, CariDetayBilgileri caridetaybilgileri);
        public event CariDetayBilgileriBittiHandler OnCariDetayBilgileriBitti;

        public void Baslat(CariDetayBilgileri bilgiler)
        {
            // An exception stops the filling at that step: sections filled earlier keep their
            // values, later ones keep their defaults, and the event below is still raised.
            try
            {
                Olustur(bilgiler);
            }
            catch { }
            if (OnCariDetayBilgileriBitti != null) OnCariDetayBilgileriBitti(this, bilgiler);
        }

        private void Olustur(CariDetayBilgileri b)
        {
            CariDetayParametreleri p = b.Parametreler;
            string kod = b.cari.cari_kod;

            // The balance is loaded whatever bakiye_goster says, because the collection query
            // below and the balance risk term both use it.
            b.bakiye = CariSqlite.GetBakiye(kod, p.CariGrupNo, p.FirmaNo, p.SubeNo, p.SorumlulukMerkeziDetayli, p.SorumlulukMerkeziKodu, false);

            if (p.cari_ekstre_goster)
            {
                b.cari_ekstre = CariHesapHareketleriSqlite.GetCariEkstre(kod, p.CariGrupNo, p.FirmaNo, p.SubeNo, p.SorumlulukMerkeziDetayli, p.SorumlulukMerkeziKodu,
                    p.cari_ekstre_baslangic_tarihi, p.cari_ekstre_bitis_tarihi, GrupBasligi(b));
            }
            // The due date is computed from the collection list, so the list is loaded when either
            // of the two is shown.
            if (p.yapilacak_tahsilatlar_goster || p.adat_vadesi_goster)
            {
                b.yapilacak_tahsilatlar = CariSqlite.GetYapilacakTahsilatlar(kod, b.bakiye, p.CariGrupNo, p.FirmaNo, p.SubeNo, p.SorumlulukMerkeziDetayli, p.SorumlulukMerkeziKodu, false, "");
                b.adat_vadesi = AdatVadesi(b);
            }
            // Remaining credit needs the guarantees, unbilled dispatches and open orders, so each
            // of these is also loaded when kalan_kredisi_goster is set.
            if (p.tanimli_kredi_tutari_goster || p.kalan_kredisi_goster)
            {
                b.cari_teminatlari = CariSqlite.GetTeminatTutari(kod, p.FirmaNo);
            }
            if (p.faturalasmamis_irsaliye_tutari_goster || p.kalan_kredisi_goster)
            {
                b.faturalasmamis_irsaliye_tutari = CariSqlite.GetFaturalasmamisIrsaliyeTutari(kod, b.cari.cari_doviz_cinsi, b.cari.cari_doviz_cinsi1, b.cari.cari_doviz_cinsi2,
                    p.CariGrupNo, p.FirmaNo, p.SubeNo, p.SorumlulukMerkeziDetayli, p.SorumlulukMerkeziKodu);
            }
            if (p.karsilanmamis_siparis_tutari_goster || p.kalan_kredisi_goster)
            {
                b.karsilanmamis_siparis_tutari = CariSqlite.GetKarsilanmamisSiparisTutari(kod);
            }
            // With this flag off, both cheque totals stay 0, which matches the risk properties
            // that ignore cheques in that case.
            if (p.cek_riski_tutari_goster)
            {
                b.odenmemis_cek_tutari_kendisi = CariSqlite.GetOdenmemisCekTutari(b.cari, p.cek_riski_cirolanmamis_cekin_risk_suresi, enum_sck_imza.Kendisi);
                b.odenmemis_cek_tutari_musterisi = CariSqlite.GetOdenmemisCekTutari(b.cari, p.cek_riski_cirolanmamis_cekin_risk_suresi, enum_sck_imza.Musterisi);
            }
            if (p.bu_yil_cirosu_goster)
            {
                // The turnover years come from the device clock: the current year here and the one
                // before it below.
                b.bu_yil_cirosu = CariHesapHareketleriSqlite.GetCiro(kod, DateTime.Now.Year, p.CariGrupNo, p.FirmaNo, p.SubeNo);
            }
            if (p.gecen_yil_cirosu_goster)
            {
                b.gecen_yil_cirosu = CariHesapHareketleriSqlite.GetCiro(kod, DateTime.Now.Year - 1, p.CariGrupNo, p.FirmaNo, p.SubeNo);
            }
            if (p.son_borc_hareketi_goster)
            {
                CariEkstre son = CariHesapHareketleriSqlite.GetSonHareket(kod, enum_cha_tip.BORC, p.CariGrupNo, p.FirmaNo, p.SubeNo);
                // If no movement of this kind exists, the last-movement fields keep the values
                // they had.
                if (son != null)
                {
                    b.son_borc_hareketi_tarihi = son.cha_tarihi;
                    b.son_borc_hareketi_tutari = son.cha_meblag;
                    b.son_borc_hareketi_evrak_tipi = son.cha_evrak_tip;
                }
            }
            if (p.son_alacak_hareketi_goster)
            {
                CariEkstre son = CariHesapHareketleriSqlite.GetSonHareket(kod, enum_cha_tip.ALACAK, p.CariGrupNo, p.FirmaNo, p.SubeNo);
                if (son != null)
                {
                    b.son_alacak_hareketi_tarihi = son.cha_tarihi;
                    b.son_alacak_hareketi_tutari = son.cha_meblag;
                    b.son_alacak_hareketi_evrak_tipi = son.cha_evrak_tip;
                }
            }
            if (p.temsilci_adi_goster) b.temsilci_adi = TemsilciSqlite.GetTemsilciAdi(b.cari.cari_temsilci_kodu);
            // The group and region lookups return empty objects when the code is not found.
            if (p.cari_grup_goster) b.cari_grup = CariGrupSqlite.GetCariGrup(b.cari.cari_grup_kodu);
            if (p.cari_bolge_goster) b.cari_bolge = CariBolgeSqlite.GetCariBolge(b.cari.cari_bolge_kodu);
            if (p.fiyat_listesi_goster) b.fiyat_listesi = FiyatListesiSqlite.GetFiyatListesi(b.cari.cari_satis_fk);
            if (p.odeme_plani_goster) b.odeme_plani = OdemePlanlari.OdemePlaniSqlite.GetOdemePlani(b.cari.cari_odemeplan_no);
            if (p.yaz_boz_tahtasi_goster) b.yaz_boz_tahtasi = CariSqlite.GetYazBozTahtasi(kod);
            // Onceki siparisler sekmesinin ilk listesi: sekmenin aramasiz, tum teslim durumlari icin yaptigi sorgu.
            if (p.onceki_siparisler_goster)
            {
                // Loads sales orders in every delivery state, sorted by order date, with an empty
                // search text.
                b.onceki_siparisler = Siparis.SiparislerSqlite.GetSiparisSatirlariByCariKod(kod, Siparis.enum_sip_orderby.siparis_tarihi, 500, "",
                    Siparis.siparis_teslim_durumu.Tumu, Siparis.enum_sip_tip.satis, p.CariGrupNo, p.FirmaNo, p.SubeNo, p.SorumlulukMerkeziDetayli, p.SorumlulukMerkeziKodu, 0);
            }
        }

        /// <summary>
        /// Ekstre grup basligi: grubun doviz cinsinin adi (grup 0 carinin ana dovizi, 1 ve 2 alternatifleri).
        /// </summary>
        private static Func<int, string> GrupBasligi(CariDetayBilgileri b)
        {
            // The returned function captures b, so it reads the cari's currency codes at the
            // moment the statement query calls it.
            return grup =>
            {
                // Groups 1 and 2 map to the alternative currencies; any other number, including 0,
                // maps to the cari's own currency.
                int doviz = grup == 1 ? b.cari.cari_doviz_cinsi1 : grup == 2 ? b.cari.cari_doviz_cinsi2 : b.cari.cari_doviz_cinsi;
                Dovizler.DovizCinsiTanimi tanim = AppBase._doviz_cinsi_tanimlari == null ? new Dovizler.DovizCinsiTanimi() : AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(doviz);
                // When the currency name is empty, the group number is used as the title, e.g.
                // "1".
                return tanim.Kur_adi == "" ? grup.ToString() : tanim.Kur_adi;
            };
        }

        /// <summary>
        /// Acik borclarin tutarla agirliklandirilmis ortalama vadesi; acik borc yoksa bugun.
        /// </summary>
        public static DateTime AdatVadesi(CariDetayBilgileri b)
        {
            double toplam = 0, agirlikli_gun = 0;
            DateTime bugun = DateTime.Now.Date;
            foreach (CariEkstre satir in b.yapilacak_tahsilatlar)
            {
                toplam += satir.cha_meblag;
                // Each open amount weights its number of days until due; overdue rows contribute
                // negative days.
                agirlikli_gun += satir.cha_meblag * (satir.VadeTarihi.Date - bugun).TotalDays;
            }
            // Example: 100 due in 10 days and 300 due in 30 days give (1000 + 9000) / 400 = 25, so
            // the result is today plus 25 days. A zero or negative total returns today and avoids
            // dividing by zero.
            return toplam <= 0 ? bugun : bugun.AddDays(Math.Round(agirlikli_gun / toplam));
        }
    }
}
