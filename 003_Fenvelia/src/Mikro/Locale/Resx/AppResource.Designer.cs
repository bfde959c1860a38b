// Strongly typed access to AppResource.resx, in the form of a resource designer class.
using System.Globalization;
using System.Resources;

namespace Fenvelia.Mikro.Locale.Resx
{
    public class AppResource
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Fenvelia.Mikro.Locale.Resx.AppResource", typeof(AppResource).Assembly);
                }
                return resourceMan;
            }
        }

        public static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string anamenu_aktif_ziyaret
        {
            get { return ResourceManager.GetString("anamenu_aktif_ziyaret", resourceCulture); }
        }

        public static string anamenu_aktif_ziyareti_sil
        {
            get { return ResourceManager.GetString("anamenu_aktif_ziyareti_sil", resourceCulture); }
        }

        public static string anamenu_aktif_ziyareti_sil_mesaj
        {
            get { return ResourceManager.GetString("anamenu_aktif_ziyareti_sil_mesaj", resourceCulture); }
        }

        public static string anamenu_bilgi_guncelle
        {
            get { return ResourceManager.GetString("anamenu_bilgi_guncelle", resourceCulture); }
        }

        public static string anamenu_cari
        {
            get { return ResourceManager.GetString("anamenu_cari", resourceCulture); }
        }

        public static string anamenu_cari_bilgileri
        {
            get { return ResourceManager.GetString("anamenu_cari_bilgileri", resourceCulture); }
        }

        public static string anamenu_cari_detayi
        {
            get { return ResourceManager.GetString("anamenu_cari_detayi", resourceCulture); }
        }

        public static string anamenu_fiyat_gor_barkod
        {
            get { return ResourceManager.GetString("anamenu_fiyat_gor_barkod", resourceCulture); }
        }

        public static string anamenu_gune_basla
        {
            get { return ResourceManager.GetString("anamenu_gune_basla", resourceCulture); }
        }

        public static string anamenu_gunu_bitir
        {
            get { return ResourceManager.GetString("anamenu_gunu_bitir", resourceCulture); }
        }

        public static string anamenu_hareket_gormeyen_cariler
        {
            get { return ResourceManager.GetString("anamenu_hareket_gormeyen_cariler", resourceCulture); }
        }

        public static string anamenu_kayit_hikayesi
        {
            get { return ResourceManager.GetString("anamenu_kayit_hikayesi", resourceCulture); }
        }

        public static string anamenu_satis_faturasi
        {
            get { return ResourceManager.GetString("anamenu_satis_faturasi", resourceCulture); }
        }

        public static string anamenu_stok_detayi
        {
            get { return ResourceManager.GetString("anamenu_stok_detayi", resourceCulture); }
        }

        public static string anamenu_stok_fotograf_guncelle
        {
            get { return ResourceManager.GetString("anamenu_stok_fotograf_guncelle", resourceCulture); }
        }

        public static string anamenu_temsilci
        {
            get { return ResourceManager.GetString("anamenu_temsilci", resourceCulture); }
        }

        public static string anamenu_temsilci_raporu
        {
            get { return ResourceManager.GetString("anamenu_temsilci_raporu", resourceCulture); }
        }

        public static string anamenu_yeni_cari_olustur
        {
            get { return ResourceManager.GetString("anamenu_yeni_cari_olustur", resourceCulture); }
        }

        public static string anamenu_ziyaret_yok
        {
            get { return ResourceManager.GetString("anamenu_ziyaret_yok", resourceCulture); }
        }

        public static string anamenu_ziyaret_yok_mesaj
        {
            get { return ResourceManager.GetString("anamenu_ziyaret_yok_mesaj", resourceCulture); }
        }

        public static string anamenu_ziyarete_basla
        {
            get { return ResourceManager.GetString("anamenu_ziyarete_basla", resourceCulture); }
        }

        public static string anamenu_ziyareti_bitir
        {
            get { return ResourceManager.GetString("anamenu_ziyareti_bitir", resourceCulture); }
        }

        public static string cari_adres
        {
            get { return ResourceManager.GetString("cari_adres", resourceCulture); }
        }

        public static string cari_adres_konum_tanimli_degil
        {
            get { return ResourceManager.GetString("cari_adres_konum_tanimli_degil", resourceCulture); }
        }

        public static string cari_adres_lokasyon_guncelleme_onay
        {
            get { return ResourceManager.GetString("cari_adres_lokasyon_guncelleme_onay", resourceCulture); }
        }

        public static string cari_adres_lokasyon_yetkiniz_yok
        {
            get { return ResourceManager.GetString("cari_adres_lokasyon_yetkiniz_yok", resourceCulture); }
        }

        public static string cari_bay
        {
            get { return ResourceManager.GetString("cari_bay", resourceCulture); }
        }

        public static string cari_bayan
        {
            get { return ResourceManager.GetString("cari_bayan", resourceCulture); }
        }

        public static string cari_cari_bakiye
        {
            get { return ResourceManager.GetString("cari_cari_bakiye", resourceCulture); }
        }

        public static string cari_cari_bolgeleri
        {
            get { return ResourceManager.GetString("cari_cari_bolgeleri", resourceCulture); }
        }

        public static string cari_cari_gruplari
        {
            get { return ResourceManager.GetString("cari_cari_gruplari", resourceCulture); }
        }

        public static string cari_cari_kalan_bakiye
        {
            get { return ResourceManager.GetString("cari_cari_kalan_bakiye", resourceCulture); }
        }

        public static string cari_cari_sektorleri
        {
            get { return ResourceManager.GetString("cari_cari_sektorleri", resourceCulture); }
        }

        public static string cari_secimi_bolge_kodun_gore
        {
            get { return ResourceManager.GetString("cari_secimi_bolge_kodun_gore", resourceCulture); }
        }

        public static string cari_secimi_grup_koduna_gore
        {
            get { return ResourceManager.GetString("cari_secimi_grup_koduna_gore", resourceCulture); }
        }

        public static string cari_secimi_rotaya_gore
        {
            get { return ResourceManager.GetString("cari_secimi_rotaya_gore", resourceCulture); }
        }

        public static string cari_secimi_sektor_koduna_gore
        {
            get { return ResourceManager.GetString("cari_secimi_sektor_koduna_gore", resourceCulture); }
        }

        public static string cari_secimi_temsilci_koduna_gore
        {
            get { return ResourceManager.GetString("cari_secimi_temsilci_koduna_gore", resourceCulture); }
        }

        public static string cari_secimi_tum_cariler
        {
            get { return ResourceManager.GetString("cari_secimi_tum_cariler", resourceCulture); }
        }

        public static string cari_tel1
        {
            get { return ResourceManager.GetString("cari_tel1", resourceCulture); }
        }

        public static string cari_tel2
        {
            get { return ResourceManager.GetString("cari_tel2", resourceCulture); }
        }

        public static string cari_yetkili_unvan
        {
            get { return ResourceManager.GetString("cari_yetkili_unvan", resourceCulture); }
        }

        public static string caridetay_adat_vadesi
        {
            get { return ResourceManager.GetString("caridetay_adat_vadesi", resourceCulture); }
        }

        public static string caridetay_adresler
        {
            get { return ResourceManager.GetString("caridetay_adresler", resourceCulture); }
        }

        public static string caridetay_bakiye_riski
        {
            get { return ResourceManager.GetString("caridetay_bakiye_riski", resourceCulture); }
        }

        public static string caridetay_bu_yil_cirosu
        {
            get { return ResourceManager.GetString("caridetay_bu_yil_cirosu", resourceCulture); }
        }

        public static string caridetay_cari_bilgileri_olusturuluyor
        {
            get { return ResourceManager.GetString("caridetay_cari_bilgileri_olusturuluyor", resourceCulture); }
        }

        public static string caridetay_cek_bakiyesi_kendisi
        {
            get { return ResourceManager.GetString("caridetay_cek_bakiyesi_kendisi", resourceCulture); }
        }

        public static string caridetay_cek_bakiyesi_musterisi
        {
            get { return ResourceManager.GetString("caridetay_cek_bakiyesi_musterisi", resourceCulture); }
        }

        public static string caridetay_cek_riski_kendisi
        {
            get { return ResourceManager.GetString("caridetay_cek_riski_kendisi", resourceCulture); }
        }

        public static string caridetay_cek_riski_musterisi
        {
            get { return ResourceManager.GetString("caridetay_cek_riski_musterisi", resourceCulture); }
        }

        public static string caridetay_evrak_uygun_degil
        {
            get { return ResourceManager.GetString("caridetay_evrak_uygun_degil", resourceCulture); }
        }

        public static string caridetay_finansal_bilgiler
        {
            get { return ResourceManager.GetString("caridetay_finansal_bilgiler", resourceCulture); }
        }

        public static string caridetay_gecen_yil_cirosu
        {
            get { return ResourceManager.GetString("caridetay_gecen_yil_cirosu", resourceCulture); }
        }

        public static string caridetay_genel_bilgiler
        {
            get { return ResourceManager.GetString("caridetay_genel_bilgiler", resourceCulture); }
        }

        public static string caridetay_irsaliye_bakiyesi
        {
            get { return ResourceManager.GetString("caridetay_irsaliye_bakiyesi", resourceCulture); }
        }

        public static string caridetay_irsaliye_riski
        {
            get { return ResourceManager.GetString("caridetay_irsaliye_riski", resourceCulture); }
        }

        public static string caridetay_kalan_kredisi
        {
            get { return ResourceManager.GetString("caridetay_kalan_kredisi", resourceCulture); }
        }

        public static string caridetay_onceki_siparisleri
        {
            get { return ResourceManager.GetString("caridetay_onceki_siparisleri", resourceCulture); }
        }

        public static string caridetay_ozet
        {
            get { return ResourceManager.GetString("caridetay_ozet", resourceCulture); }
        }

        public static string caridetay_risk_bilgileri
        {
            get { return ResourceManager.GetString("caridetay_risk_bilgileri", resourceCulture); }
        }

        public static string caridetay_siparis_bakiyesi
        {
            get { return ResourceManager.GetString("caridetay_siparis_bakiyesi", resourceCulture); }
        }

        public static string caridetay_siparis_riski
        {
            get { return ResourceManager.GetString("caridetay_siparis_riski", resourceCulture); }
        }

        public static string caridetay_son_alacak_hareketi
        {
            get { return ResourceManager.GetString("caridetay_son_alacak_hareketi", resourceCulture); }
        }

        public static string caridetay_son_borc_hareketi
        {
            get { return ResourceManager.GetString("caridetay_son_borc_hareketi", resourceCulture); }
        }

        public static string caridetay_tanimli_kredisi
        {
            get { return ResourceManager.GetString("caridetay_tanimli_kredisi", resourceCulture); }
        }

        public static string caridetay_toplam_risk_tutari
        {
            get { return ResourceManager.GetString("caridetay_toplam_risk_tutari", resourceCulture); }
        }

        public static string caridetay_vergi_dairesi
        {
            get { return ResourceManager.GetString("caridetay_vergi_dairesi", resourceCulture); }
        }

        public static string caridetay_vergi_no
        {
            get { return ResourceManager.GetString("caridetay_vergi_no", resourceCulture); }
        }

        public static string caridetay_yapilacak_tahsilatlar
        {
            get { return ResourceManager.GetString("caridetay_yapilacak_tahsilatlar", resourceCulture); }
        }

        public static string caridetay_yazboz_kaydet
        {
            get { return ResourceManager.GetString("caridetay_yazboz_kaydet", resourceCulture); }
        }

        public static string caridetay_yazboz_tahtasi
        {
            get { return ResourceManager.GetString("caridetay_yazboz_tahtasi", resourceCulture); }
        }

        public static string caridetay_yetkililer
        {
            get { return ResourceManager.GetString("caridetay_yetkililer", resourceCulture); }
        }

        public static string cariekstre_devir
        {
            get { return ResourceManager.GetString("cariekstre_devir", resourceCulture); }
        }

        public static string carisecimi_cari_secimi
        {
            get { return ResourceManager.GetString("carisecimi_cari_secimi", resourceCulture); }
        }

        public static string enum_StokSiralamaSekli_stok_ismi
        {
            get { return ResourceManager.GetString("enum_StokSiralamaSekli_stok_ismi", resourceCulture); }
        }

        public static string enum_StokSiralamaSekli_stok_kodu
        {
            get { return ResourceManager.GetString("enum_StokSiralamaSekli_stok_kodu", resourceCulture); }
        }

        public static string enum_fatura_durumu_secenekleri_Faturalasmislar
        {
            get { return ResourceManager.GetString("enum_fatura_durumu_secenekleri_Faturalasmislar", resourceCulture); }
        }

        public static string enum_fatura_durumu_secenekleri_Hepsi
        {
            get { return ResourceManager.GetString("enum_fatura_durumu_secenekleri_Hepsi", resourceCulture); }
        }

        public static string enum_fatura_durumu_secenekleri_Irsaliyeler
        {
            get { return ResourceManager.GetString("enum_fatura_durumu_secenekleri_Irsaliyeler", resourceCulture); }
        }

        public static string enum_gruplandirma_secenekleri_Ay
        {
            get { return ResourceManager.GetString("enum_gruplandirma_secenekleri_Ay", resourceCulture); }
        }

        public static string enum_gruplandirma_secenekleri_Cari
        {
            get { return ResourceManager.GetString("enum_gruplandirma_secenekleri_Cari", resourceCulture); }
        }

        public static string enum_gruplandirma_secenekleri_CariBolge
        {
            get { return ResourceManager.GetString("enum_gruplandirma_secenekleri_CariBolge", resourceCulture); }
        }

        public static string enum_gruplandirma_secenekleri_CariGrup
        {
            get { return ResourceManager.GetString("enum_gruplandirma_secenekleri_CariGrup", resourceCulture); }
        }

        public static string enum_gruplandirma_secenekleri_Depo
        {
            get { return ResourceManager.GetString("enum_gruplandirma_secenekleri_Depo", resourceCulture); }
        }

        public static string enum_gruplandirma_secenekleri_Gun
        {
            get { return ResourceManager.GetString("enum_gruplandirma_secenekleri_Gun", resourceCulture); }
        }

        public static string enum_gruplandirma_secenekleri_Proje
        {
            get { return ResourceManager.GetString("enum_gruplandirma_secenekleri_Proje", resourceCulture); }
        }

        public static string enum_gruplandirma_secenekleri_SorumlulukMerkezi
        {
            get { return ResourceManager.GetString("enum_gruplandirma_secenekleri_SorumlulukMerkezi", resourceCulture); }
        }

        public static string enum_gruplandirma_secenekleri_Stok
        {
            get { return ResourceManager.GetString("enum_gruplandirma_secenekleri_Stok", resourceCulture); }
        }

        public static string enum_gruplandirma_secenekleri_StokAnaGrubu
        {
            get { return ResourceManager.GetString("enum_gruplandirma_secenekleri_StokAnaGrubu", resourceCulture); }
        }

        public static string enum_gruplandirma_secenekleri_StokKategori
        {
            get { return ResourceManager.GetString("enum_gruplandirma_secenekleri_StokKategori", resourceCulture); }
        }

        public static string enum_gruplandirma_secenekleri_StokMarka
        {
            get { return ResourceManager.GetString("enum_gruplandirma_secenekleri_StokMarka", resourceCulture); }
        }

        public static string enum_gruplandirma_secenekleri_StokReyon
        {
            get { return ResourceManager.GetString("enum_gruplandirma_secenekleri_StokReyon", resourceCulture); }
        }

        public static string enum_gruplandirma_secenekleri_StokUretici
        {
            get { return ResourceManager.GetString("enum_gruplandirma_secenekleri_StokUretici", resourceCulture); }
        }

        public static string enum_gruplandirma_secenekleri_Temsilci
        {
            get { return ResourceManager.GetString("enum_gruplandirma_secenekleri_Temsilci", resourceCulture); }
        }

        public static string enum_miktar_secenekleri_BrutSatisMiktari
        {
            get { return ResourceManager.GetString("enum_miktar_secenekleri_BrutSatisMiktari", resourceCulture); }
        }

        public static string enum_miktar_secenekleri_CariAdresSayisi
        {
            get { return ResourceManager.GetString("enum_miktar_secenekleri_CariAdresSayisi", resourceCulture); }
        }

        public static string enum_miktar_secenekleri_Gosterme
        {
            get { return ResourceManager.GetString("enum_miktar_secenekleri_Gosterme", resourceCulture); }
        }

        public static string enum_miktar_secenekleri_IadeMiktari
        {
            get { return ResourceManager.GetString("enum_miktar_secenekleri_IadeMiktari", resourceCulture); }
        }

        public static string enum_miktar_secenekleri_NetSatisMiktari
        {
            get { return ResourceManager.GetString("enum_miktar_secenekleri_NetSatisMiktari", resourceCulture); }
        }

        public static string enum_miktar_secenekleri_NetSatisMiktariBirim2
        {
            get { return ResourceManager.GetString("enum_miktar_secenekleri_NetSatisMiktariBirim2", resourceCulture); }
        }

        public static string enum_miktar_secenekleri_NetSatisMiktariBirim3
        {
            get { return ResourceManager.GetString("enum_miktar_secenekleri_NetSatisMiktariBirim3", resourceCulture); }
        }

        public static string enum_siparis_miktar_secenekleri_BekleyenMiktar
        {
            get { return ResourceManager.GetString("enum_siparis_miktar_secenekleri_BekleyenMiktar", resourceCulture); }
        }

        public static string enum_siparis_miktar_secenekleri_Gosterme
        {
            get { return ResourceManager.GetString("enum_siparis_miktar_secenekleri_Gosterme", resourceCulture); }
        }

        public static string enum_siparis_miktar_secenekleri_SiparisMiktari
        {
            get { return ResourceManager.GetString("enum_siparis_miktar_secenekleri_SiparisMiktari", resourceCulture); }
        }

        public static string enum_siparis_miktar_secenekleri_TeslimEdilenMiktar
        {
            get { return ResourceManager.GetString("enum_siparis_miktar_secenekleri_TeslimEdilenMiktar", resourceCulture); }
        }

        public static string enum_siparis_miktar_secenekleri_VazgecilenMiktar
        {
            get { return ResourceManager.GetString("enum_siparis_miktar_secenekleri_VazgecilenMiktar", resourceCulture); }
        }

        public static string enum_siparis_teslim_durumu_secenekleri_Bekleyen
        {
            get { return ResourceManager.GetString("enum_siparis_teslim_durumu_secenekleri_Bekleyen", resourceCulture); }
        }

        public static string enum_siparis_teslim_durumu_secenekleri_Hepsi
        {
            get { return ResourceManager.GetString("enum_siparis_teslim_durumu_secenekleri_Hepsi", resourceCulture); }
        }

        public static string enum_siparis_teslim_durumu_secenekleri_Tamamlanan
        {
            get { return ResourceManager.GetString("enum_siparis_teslim_durumu_secenekleri_Tamamlanan", resourceCulture); }
        }

        public static string enum_siparis_teslim_durumu_secenekleri_Vazgeçilen
        {
            get { return ResourceManager.GetString("enum_siparis_teslim_durumu_secenekleri_Vazgeçilen", resourceCulture); }
        }

        public static string enum_siparis_tutar_secenekleri_BekleyenBrutTutari
        {
            get { return ResourceManager.GetString("enum_siparis_tutar_secenekleri_BekleyenBrutTutari", resourceCulture); }
        }

        public static string enum_siparis_tutar_secenekleri_BekleyenIskontoTutari
        {
            get { return ResourceManager.GetString("enum_siparis_tutar_secenekleri_BekleyenIskontoTutari", resourceCulture); }
        }

        public static string enum_siparis_tutar_secenekleri_BekleyenNetTutar
        {
            get { return ResourceManager.GetString("enum_siparis_tutar_secenekleri_BekleyenNetTutar", resourceCulture); }
        }

        public static string enum_siparis_tutar_secenekleri_BekleyenNetTutarKdvDahil
        {
            get { return ResourceManager.GetString("enum_siparis_tutar_secenekleri_BekleyenNetTutarKdvDahil", resourceCulture); }
        }

        public static string enum_siparis_tutar_secenekleri_Gosterme
        {
            get { return ResourceManager.GetString("enum_siparis_tutar_secenekleri_Gosterme", resourceCulture); }
        }

        public static string enum_siparis_tutar_secenekleri_SiparisBrutTutari
        {
            get { return ResourceManager.GetString("enum_siparis_tutar_secenekleri_SiparisBrutTutari", resourceCulture); }
        }

        public static string enum_siparis_tutar_secenekleri_SiparisIskontoTutari
        {
            get { return ResourceManager.GetString("enum_siparis_tutar_secenekleri_SiparisIskontoTutari", resourceCulture); }
        }

        public static string enum_siparis_tutar_secenekleri_SiparisNetTutar
        {
            get { return ResourceManager.GetString("enum_siparis_tutar_secenekleri_SiparisNetTutar", resourceCulture); }
        }

        public static string enum_siparis_tutar_secenekleri_SiparisNetTutarKdvDahil
        {
            get { return ResourceManager.GetString("enum_siparis_tutar_secenekleri_SiparisNetTutarKdvDahil", resourceCulture); }
        }

        public static string enum_siparis_tutar_secenekleri_TeslimEdilenBrutTutari
        {
            get { return ResourceManager.GetString("enum_siparis_tutar_secenekleri_TeslimEdilenBrutTutari", resourceCulture); }
        }

        public static string enum_siparis_tutar_secenekleri_TeslimEdilenIskontoTutari
        {
            get { return ResourceManager.GetString("enum_siparis_tutar_secenekleri_TeslimEdilenIskontoTutari", resourceCulture); }
        }

        public static string enum_siparis_tutar_secenekleri_TeslimEdilenNetTutar
        {
            get { return ResourceManager.GetString("enum_siparis_tutar_secenekleri_TeslimEdilenNetTutar", resourceCulture); }
        }

        public static string enum_siparis_tutar_secenekleri_TeslimEdilenNetTutarKdvDahil
        {
            get { return ResourceManager.GetString("enum_siparis_tutar_secenekleri_TeslimEdilenNetTutarKdvDahil", resourceCulture); }
        }

        public static string enum_siparis_tutar_secenekleri_VazgecilenBrutTutari
        {
            get { return ResourceManager.GetString("enum_siparis_tutar_secenekleri_VazgecilenBrutTutari", resourceCulture); }
        }

        public static string enum_siparis_tutar_secenekleri_VazgecilenIskontoTutari
        {
            get { return ResourceManager.GetString("enum_siparis_tutar_secenekleri_VazgecilenIskontoTutari", resourceCulture); }
        }

        public static string enum_siparis_tutar_secenekleri_VazgecilenNetTutar
        {
            get { return ResourceManager.GetString("enum_siparis_tutar_secenekleri_VazgecilenNetTutar", resourceCulture); }
        }

        public static string enum_siparis_tutar_secenekleri_VazgecilenNetTutarKdvDahil
        {
            get { return ResourceManager.GetString("enum_siparis_tutar_secenekleri_VazgecilenNetTutarKdvDahil", resourceCulture); }
        }

        public static string enum_siralama_secenekleri_Isim
        {
            get { return ResourceManager.GetString("enum_siralama_secenekleri_Isim", resourceCulture); }
        }

        public static string enum_siralama_secenekleri_Kod
        {
            get { return ResourceManager.GetString("enum_siralama_secenekleri_Kod", resourceCulture); }
        }

        public static string enum_siralama_secenekleri_Miktar1
        {
            get { return ResourceManager.GetString("enum_siralama_secenekleri_Miktar1", resourceCulture); }
        }

        public static string enum_siralama_secenekleri_Miktar2
        {
            get { return ResourceManager.GetString("enum_siralama_secenekleri_Miktar2", resourceCulture); }
        }

        public static string enum_siralama_secenekleri_Miktar3
        {
            get { return ResourceManager.GetString("enum_siralama_secenekleri_Miktar3", resourceCulture); }
        }

        public static string enum_siralama_secenekleri_Tutar1
        {
            get { return ResourceManager.GetString("enum_siralama_secenekleri_Tutar1", resourceCulture); }
        }

        public static string enum_siralama_secenekleri_Tutar2
        {
            get { return ResourceManager.GetString("enum_siralama_secenekleri_Tutar2", resourceCulture); }
        }

        public static string enum_siralama_secenekleri_Tutar3
        {
            get { return ResourceManager.GetString("enum_siralama_secenekleri_Tutar3", resourceCulture); }
        }

        public static string enum_tarih_cinsi_BuAy
        {
            get { return ResourceManager.GetString("enum_tarih_cinsi_BuAy", resourceCulture); }
        }

        public static string enum_tarih_cinsi_BuHafta
        {
            get { return ResourceManager.GetString("enum_tarih_cinsi_BuHafta", resourceCulture); }
        }

        public static string enum_tarih_cinsi_BuYil
        {
            get { return ResourceManager.GetString("enum_tarih_cinsi_BuYil", resourceCulture); }
        }

        public static string enum_tarih_cinsi_Bugun
        {
            get { return ResourceManager.GetString("enum_tarih_cinsi_Bugun", resourceCulture); }
        }

        public static string enum_tarih_cinsi_Dun
        {
            get { return ResourceManager.GetString("enum_tarih_cinsi_Dun", resourceCulture); }
        }

        public static string enum_tarih_cinsi_GecenAy
        {
            get { return ResourceManager.GetString("enum_tarih_cinsi_GecenAy", resourceCulture); }
        }

        public static string enum_tarih_cinsi_GecenHafta
        {
            get { return ResourceManager.GetString("enum_tarih_cinsi_GecenHafta", resourceCulture); }
        }

        public static string enum_tarih_cinsi_GecenYil
        {
            get { return ResourceManager.GetString("enum_tarih_cinsi_GecenYil", resourceCulture); }
        }

        public static string enum_tarih_cinsi_OzelTarih
        {
            get { return ResourceManager.GetString("enum_tarih_cinsi_OzelTarih", resourceCulture); }
        }

        public static string enum_tarih_cinsi_Son12Ay
        {
            get { return ResourceManager.GetString("enum_tarih_cinsi_Son12Ay", resourceCulture); }
        }

        public static string enum_tarih_cinsi_Son30Gun
        {
            get { return ResourceManager.GetString("enum_tarih_cinsi_Son30Gun", resourceCulture); }
        }

        public static string enum_tarih_cinsi_Son365Gun
        {
            get { return ResourceManager.GetString("enum_tarih_cinsi_Son365Gun", resourceCulture); }
        }

        public static string enum_tarih_cinsi_Son3Ay
        {
            get { return ResourceManager.GetString("enum_tarih_cinsi_Son3Ay", resourceCulture); }
        }

        public static string enum_tarih_cinsi_Son60Gun
        {
            get { return ResourceManager.GetString("enum_tarih_cinsi_Son60Gun", resourceCulture); }
        }

        public static string enum_tarih_cinsi_Son6Ay
        {
            get { return ResourceManager.GetString("enum_tarih_cinsi_Son6Ay", resourceCulture); }
        }

        public static string enum_tarih_cinsi_Son7Gun
        {
            get { return ResourceManager.GetString("enum_tarih_cinsi_Son7Gun", resourceCulture); }
        }

        public static string enum_tarih_cinsi_Son90Gun
        {
            get { return ResourceManager.GetString("enum_tarih_cinsi_Son90Gun", resourceCulture); }
        }

        public static string enum_tutar_secenekleri_BrutTutar
        {
            get { return ResourceManager.GetString("enum_tutar_secenekleri_BrutTutar", resourceCulture); }
        }

        public static string enum_tutar_secenekleri_Gosterme
        {
            get { return ResourceManager.GetString("enum_tutar_secenekleri_Gosterme", resourceCulture); }
        }

        public static string enum_tutar_secenekleri_IskontoTutari
        {
            get { return ResourceManager.GetString("enum_tutar_secenekleri_IskontoTutari", resourceCulture); }
        }

        public static string enum_tutar_secenekleri_NetKarTutari
        {
            get { return ResourceManager.GetString("enum_tutar_secenekleri_NetKarTutari", resourceCulture); }
        }

        public static string enum_tutar_secenekleri_NetKarYuzdesi
        {
            get { return ResourceManager.GetString("enum_tutar_secenekleri_NetKarYuzdesi", resourceCulture); }
        }

        public static string enum_tutar_secenekleri_NetMaliyet
        {
            get { return ResourceManager.GetString("enum_tutar_secenekleri_NetMaliyet", resourceCulture); }
        }

        public static string enum_tutar_secenekleri_NetTutar
        {
            get { return ResourceManager.GetString("enum_tutar_secenekleri_NetTutar", resourceCulture); }
        }

        public static string enum_tutar_secenekleri_NetTutarKdvDahil
        {
            get { return ResourceManager.GetString("enum_tutar_secenekleri_NetTutarKdvDahil", resourceCulture); }
        }

        public static string evrak_aktarim_durumu
        {
            get { return ResourceManager.GetString("evrak_aktarim_durumu", resourceCulture); }
        }

        public static string evrak_seri_sira
        {
            get { return ResourceManager.GetString("evrak_seri_sira", resourceCulture); }
        }

        public static string evrakgirisi_acik_hesap
        {
            get { return ResourceManager.GetString("evrakgirisi_acik_hesap", resourceCulture); }
        }

        public static string evrakgirisi_adres_no
        {
            get { return ResourceManager.GetString("evrakgirisi_adres_no", resourceCulture); }
        }

        public static string evrakgirisi_aktarilacak
        {
            get { return ResourceManager.GetString("evrakgirisi_aktarilacak", resourceCulture); }
        }

        public static string evrakgirisi_ana_alt_ambar_yeterli_degil_islem_yapilamadi
        {
            get { return ResourceManager.GetString("evrakgirisi_ana_alt_ambar_yeterli_degil_islem_yapilamadi", resourceCulture); }
        }

        public static string evrakgirisi_ara_toplam
        {
            get { return ResourceManager.GetString("evrakgirisi_ara_toplam", resourceCulture); }
        }

        public static string evrakgirisi_ara_toplamdan_yuzde
        {
            get { return ResourceManager.GetString("evrakgirisi_ara_toplamdan_yuzde", resourceCulture); }
        }

        public static string evrakgirisi_banka_secimi
        {
            get { return ResourceManager.GetString("evrakgirisi_banka_secimi", resourceCulture); }
        }

        public static string evrakgirisi_bankadan_kapanacak
        {
            get { return ResourceManager.GetString("evrakgirisi_bankadan_kapanacak", resourceCulture); }
        }

        public static string evrakgirisi_barkod_okuma_sayisi
        {
            get { return ResourceManager.GetString("evrakgirisi_barkod_okuma_sayisi", resourceCulture); }
        }

        public static string evrakgirisi_beklemede
        {
            get { return ResourceManager.GetString("evrakgirisi_beklemede", resourceCulture); }
        }

        public static string evrakgirisi_belge_no
        {
            get { return ResourceManager.GetString("evrakgirisi_belge_no", resourceCulture); }
        }

        public static string evrakgirisi_birim_tutar
        {
            get { return ResourceManager.GetString("evrakgirisi_birim_tutar", resourceCulture); }
        }

        public static string evrakgirisi_brut_toplamdan_yuzde
        {
            get { return ResourceManager.GetString("evrakgirisi_brut_toplamdan_yuzde", resourceCulture); }
        }

        public static string evrakgirisi_cari_adres_secimi
        {
            get { return ResourceManager.GetString("evrakgirisi_cari_adres_secimi", resourceCulture); }
        }

        public static string evrakgirisi_cari_bakiyesi_uygun_degil
        {
            get { return ResourceManager.GetString("evrakgirisi_cari_bakiyesi_uygun_degil", resourceCulture); }
        }

        public static string evrakgirisi_cari_doviz_cinsi_secimi
        {
            get { return ResourceManager.GetString("evrakgirisi_cari_doviz_cinsi_secimi", resourceCulture); }
        }

        public static string evrakgirisi_cari_hesap_secilmek_zorunda
        {
            get { return ResourceManager.GetString("evrakgirisi_cari_hesap_secilmek_zorunda", resourceCulture); }
        }

        public static string evrakgirisi_cari_kodu
        {
            get { return ResourceManager.GetString("evrakgirisi_cari_kodu", resourceCulture); }
        }

        public static string evrakgirisi_cari_kredisi_yeterli_degil
        {
            get { return ResourceManager.GetString("evrakgirisi_cari_kredisi_yeterli_degil", resourceCulture); }
        }

        public static string evrakgirisi_cari_unvani
        {
            get { return ResourceManager.GetString("evrakgirisi_cari_unvani", resourceCulture); }
        }

        public static string evrakgirisi_carinin_nakite_donen_borcu_var
        {
            get { return ResourceManager.GetString("evrakgirisi_carinin_nakite_donen_borcu_var", resourceCulture); }
        }

        public static string evrakgirisi_cek_banka_secimi
        {
            get { return ResourceManager.GetString("evrakgirisi_cek_banka_secimi", resourceCulture); }
        }

        public static string evrakgirisi_cek_detay_bilgileri
        {
            get { return ResourceManager.GetString("evrakgirisi_cek_detay_bilgileri", resourceCulture); }
        }

        public static string evrakgirisi_doviz_cinsi
        {
            get { return ResourceManager.GetString("evrakgirisi_doviz_cinsi", resourceCulture); }
        }

        public static string evrakgirisi_doviz_kurunu_degistiremezsiniz
        {
            get { return ResourceManager.GetString("evrakgirisi_doviz_kurunu_degistiremezsiniz", resourceCulture); }
        }

        public static string evrakgirisi_evrak
        {
            get { return ResourceManager.GetString("evrakgirisi_evrak", resourceCulture); }
        }

        public static string evrakgirisi_evrak_kaydet
        {
            get { return ResourceManager.GetString("evrakgirisi_evrak_kaydet", resourceCulture); }
        }

        public static string evrakgirisi_evrak_kilitli_degistirilemez
        {
            get { return ResourceManager.GetString("evrakgirisi_evrak_kilitli_degistirilemez", resourceCulture); }
        }

        public static string evrakgirisi_evrak_secimi
        {
            get { return ResourceManager.GetString("evrakgirisi_evrak_secimi", resourceCulture); }
        }

        public static string evrakgirisi_evrak_seri
        {
            get { return ResourceManager.GetString("evrakgirisi_evrak_seri", resourceCulture); }
        }

        public static string evrakgirisi_evrak_sira
        {
            get { return ResourceManager.GetString("evrakgirisi_evrak_sira", resourceCulture); }
        }

        public static string evrakgirisi_evrak_tutari_uygun_degil
        {
            get { return ResourceManager.GetString("evrakgirisi_evrak_tutari_uygun_degil", resourceCulture); }
        }

        public static string evrakgirisi_firma_no
        {
            get { return ResourceManager.GetString("evrakgirisi_firma_no", resourceCulture); }
        }

        public static string evrakgirisi_firma_secimi
        {
            get { return ResourceManager.GetString("evrakgirisi_firma_secimi", resourceCulture); }
        }

        public static string evrakgirisi_fiyat_listesi
        {
            get { return ResourceManager.GetString("evrakgirisi_fiyat_listesi", resourceCulture); }
        }

        public static string evrakgirisi_fiyat_listesi_secimi
        {
            get { return ResourceManager.GetString("evrakgirisi_fiyat_listesi_secimi", resourceCulture); }
        }

        public static string evrakgirisi_hedef_depo
        {
            get { return ResourceManager.GetString("evrakgirisi_hedef_depo", resourceCulture); }
        }

        public static string evrakgirisi_hedef_depo_secimi
        {
            get { return ResourceManager.GetString("evrakgirisi_hedef_depo_secimi", resourceCulture); }
        }

        public static string evrakgirisi_hepsini_karsila
        {
            get { return ResourceManager.GetString("evrakgirisi_hepsini_karsila", resourceCulture); }
        }

        public static string evrakgirisi_ihracat_secimi
        {
            get { return ResourceManager.GetString("evrakgirisi_ihracat_secimi", resourceCulture); }
        }

        public static string evrakgirisi_il_secimi
        {
            get { return ResourceManager.GetString("evrakgirisi_il_secimi", resourceCulture); }
        }

        public static string evrakgirisi_iskonto_duzenle
        {
            get { return ResourceManager.GetString("evrakgirisi_iskonto_duzenle", resourceCulture); }
        }

        public static string evrakgirisi_iskonto_duzenleme
        {
            get { return ResourceManager.GetString("evrakgirisi_iskonto_duzenleme", resourceCulture); }
        }

        public static string evrakgirisi_iskonto_tutari
        {
            get { return ResourceManager.GetString("evrakgirisi_iskonto_tutari", resourceCulture); }
        }

        public static string evrakgirisi_kalan_kredisi
        {
            get { return ResourceManager.GetString("evrakgirisi_kalan_kredisi", resourceCulture); }
        }

        public static string evrakgirisi_kalan_miktar
        {
            get { return ResourceManager.GetString("evrakgirisi_kalan_miktar", resourceCulture); }
        }

        public static string evrakgirisi_kapama_kodu_secilmek_zorunda
        {
            get { return ResourceManager.GetString("evrakgirisi_kapama_kodu_secilmek_zorunda", resourceCulture); }
        }

        public static string evrakgirisi_kapama_sekli_secimi
        {
            get { return ResourceManager.GetString("evrakgirisi_kapama_sekli_secimi", resourceCulture); }
        }

        public static string evrakgirisi_karsi_doviz_kuru
        {
            get { return ResourceManager.GetString("evrakgirisi_karsi_doviz_kuru", resourceCulture); }
        }

        public static string evrakgirisi_karsi_hesap_doviz_kuru
        {
            get { return ResourceManager.GetString("evrakgirisi_karsi_hesap_doviz_kuru", resourceCulture); }
        }

        public static string evrakgirisi_karsilama
        {
            get { return ResourceManager.GetString("evrakgirisi_karsilama", resourceCulture); }
        }

        public static string evrakgirisi_karsilamada_urun_varken_degistiremezsiniz
        {
            get { return ResourceManager.GetString("evrakgirisi_karsilamada_urun_varken_degistiremezsiniz", resourceCulture); }
        }

        public static string evrakgirisi_kasa_banka_kodu
        {
            get { return ResourceManager.GetString("evrakgirisi_kasa_banka_kodu", resourceCulture); }
        }

        public static string evrakgirisi_kasa_banka_kodu_girilmek_zorunda
        {
            get { return ResourceManager.GetString("evrakgirisi_kasa_banka_kodu_girilmek_zorunda", resourceCulture); }
        }

        public static string evrakgirisi_kasa_secimi
        {
            get { return ResourceManager.GetString("evrakgirisi_kasa_secimi", resourceCulture); }
        }

        public static string evrakgirisi_kasadan_kapanacak
        {
            get { return ResourceManager.GetString("evrakgirisi_kasadan_kapanacak", resourceCulture); }
        }

        public static string evrakgirisi_kayit
        {
            get { return ResourceManager.GetString("evrakgirisi_kayit", resourceCulture); }
        }

        public static string evrakgirisi_kaynak_depo
        {
            get { return ResourceManager.GetString("evrakgirisi_kaynak_depo", resourceCulture); }
        }

        public static string evrakgirisi_kaynak_depo_secimi
        {
            get { return ResourceManager.GetString("evrakgirisi_kaynak_depo_secimi", resourceCulture); }
        }

        public static string evrakgirisi_kdv_sil
        {
            get { return ResourceManager.GetString("evrakgirisi_kdv_sil", resourceCulture); }
        }

        public static string evrakgirisi_kdv_tutari
        {
            get { return ResourceManager.GetString("evrakgirisi_kdv_tutari", resourceCulture); }
        }

        public static string evrakgirisi_kilitli_evrak_kayit_edilemez
        {
            get { return ResourceManager.GetString("evrakgirisi_kilitli_evrak_kayit_edilemez", resourceCulture); }
        }

        public static string evrakgirisi_kismen_karsila
        {
            get { return ResourceManager.GetString("evrakgirisi_kismen_karsila", resourceCulture); }
        }

        public static string evrakgirisi_kur_girisi
        {
            get { return ResourceManager.GetString("evrakgirisi_kur_girisi", resourceCulture); }
        }

        public static string evrakgirisi_kuru_degistirilemez
        {
            get { return ResourceManager.GetString("evrakgirisi_kuru_degistirilemez", resourceCulture); }
        }

        public static string evrakgirisi_maksimum_satir_sayisi_uyari
        {
            get { return ResourceManager.GetString("evrakgirisi_maksimum_satir_sayisi_uyari", resourceCulture); }
        }

        public static string evrakgirisi_masraf_ekle
        {
            get { return ResourceManager.GetString("evrakgirisi_masraf_ekle", resourceCulture); }
        }

        public static string evrakgirisi_masraf_girisi
        {
            get { return ResourceManager.GetString("evrakgirisi_masraf_girisi", resourceCulture); }
        }

        public static string evrakgirisi_masraf_kodu
        {
            get { return ResourceManager.GetString("evrakgirisi_masraf_kodu", resourceCulture); }
        }

        public static string evrakgirisi_masraf_kodu_girilmek_zorunda
        {
            get { return ResourceManager.GetString("evrakgirisi_masraf_kodu_girilmek_zorunda", resourceCulture); }
        }

        public static string evrakgirisi_masraf_secimi
        {
            get { return ResourceManager.GetString("evrakgirisi_masraf_secimi", resourceCulture); }
        }

        public static string evrakgirisi_masraf_tutari
        {
            get { return ResourceManager.GetString("evrakgirisi_masraf_tutari", resourceCulture); }
        }

        public static string evrakgirisi_masraf_tutari_girilmek_zorunda
        {
            get { return ResourceManager.GetString("evrakgirisi_masraf_tutari_girilmek_zorunda", resourceCulture); }
        }

        public static string evrakgirisi_miktar_duzenleme
        {
            get { return ResourceManager.GetString("evrakgirisi_miktar_duzenleme", resourceCulture); }
        }

        public static string evrakgirisi_miktar_olarak_degistirildi
        {
            get { return ResourceManager.GetString("evrakgirisi_miktar_olarak_degistirildi", resourceCulture); }
        }

        public static string evrakgirisi_miktar_uygun_degil_islem_yapilamadi
        {
            get { return ResourceManager.GetString("evrakgirisi_miktar_uygun_degil_islem_yapilamadi", resourceCulture); }
        }

        public static string evrakgirisi_miktarin_sifirdan_buyuk_olmasi_gerekmektedir
        {
            get { return ResourceManager.GetString("evrakgirisi_miktarin_sifirdan_buyuk_olmasi_gerekmektedir", resourceCulture); }
        }

        public static string evrakgirisi_nakliye_depo_secimi
        {
            get { return ResourceManager.GetString("evrakgirisi_nakliye_depo_secimi", resourceCulture); }
        }

        public static string evrakgirisi_normal_iade_iade
        {
            get { return ResourceManager.GetString("evrakgirisi_normal_iade_iade", resourceCulture); }
        }

        public static string evrakgirisi_normal_iade_normal
        {
            get { return ResourceManager.GetString("evrakgirisi_normal_iade_normal", resourceCulture); }
        }

        public static string evrakgirisi_normal_iade_secimi
        {
            get { return ResourceManager.GetString("evrakgirisi_normal_iade_secimi", resourceCulture); }
        }

        public static string evrakgirisi_odeme_plani_secimi
        {
            get { return ResourceManager.GetString("evrakgirisi_odeme_plani_secimi", resourceCulture); }
        }

        public static string evrakgirisi_okutulan_miktar
        {
            get { return ResourceManager.GetString("evrakgirisi_okutulan_miktar", resourceCulture); }
        }

        public static string evrakgirisi_ortalama_gun
        {
            get { return ResourceManager.GetString("evrakgirisi_ortalama_gun", resourceCulture); }
        }

        public static string evrakgirisi_ortalama_vade
        {
            get { return ResourceManager.GetString("evrakgirisi_ortalama_vade", resourceCulture); }
        }

        public static string evrakgirisi_proje
        {
            get { return ResourceManager.GetString("evrakgirisi_proje", resourceCulture); }
        }

        public static string evrakgirisi_proje_secimi
        {
            get { return ResourceManager.GetString("evrakgirisi_proje_secimi", resourceCulture); }
        }

        public static string evrakgirisi_satir
        {
            get { return ResourceManager.GetString("evrakgirisi_satir", resourceCulture); }
        }

        public static string evrakgirisi_satir_adet
        {
            get { return ResourceManager.GetString("evrakgirisi_satir_adet", resourceCulture); }
        }

        public static string evrakgirisi_satir_sayisi
        {
            get { return ResourceManager.GetString("evrakgirisi_satir_sayisi", resourceCulture); }
        }

        public static string evrakgirisi_sepet
        {
            get { return ResourceManager.GetString("evrakgirisi_sepet", resourceCulture); }
        }

        public static string evrakgirisi_sepete_ekle
        {
            get { return ResourceManager.GetString("evrakgirisi_sepete_ekle", resourceCulture); }
        }

        public static string evrakgirisi_sepete_urun_eklemeden_kayit_yapilmaz
        {
            get { return ResourceManager.GetString("evrakgirisi_sepete_urun_eklemeden_kayit_yapilmaz", resourceCulture); }
        }

        public static string evrakgirisi_sepette_urun_varken_degistiremezsiniz
        {
            get { return ResourceManager.GetString("evrakgirisi_sepette_urun_varken_degistiremezsiniz", resourceCulture); }
        }

        public static string evrakgirisi_sepette_urun_varken_siparis_karsilanmaz
        {
            get { return ResourceManager.GetString("evrakgirisi_sepette_urun_varken_siparis_karsilanmaz", resourceCulture); }
        }

        public static string evrakgirisi_siparis_daha_once_eklenmis
        {
            get { return ResourceManager.GetString("evrakgirisi_siparis_daha_once_eklenmis", resourceCulture); }
        }

        public static string evrakgirisi_siparis_karsilama
        {
            get { return ResourceManager.GetString("evrakgirisi_siparis_karsilama", resourceCulture); }
        }

        public static string evrakgirisi_siparis_karsilama_disi_giris_yapilamaz
        {
            get { return ResourceManager.GetString("evrakgirisi_siparis_karsilama_disi_giris_yapilamaz", resourceCulture); }
        }

        public static string evrakgirisi_siparis_karsilanirken_sepete_urun_ekleyemezsiniz
        {
            get { return ResourceManager.GetString("evrakgirisi_siparis_karsilanirken_sepete_urun_ekleyemezsiniz", resourceCulture); }
        }

        public static string evrakgirisi_sipariste_onaylanmamis_satirlar_var
        {
            get { return ResourceManager.GetString("evrakgirisi_sipariste_onaylanmamis_satirlar_var", resourceCulture); }
        }

        public static string evrakgirisi_sipariste_vazgecilen_satirlar_var
        {
            get { return ResourceManager.GetString("evrakgirisi_sipariste_vazgecilen_satirlar_var", resourceCulture); }
        }

        public static string evrakgirisi_sorumluluk_merkezi
        {
            get { return ResourceManager.GetString("evrakgirisi_sorumluluk_merkezi", resourceCulture); }
        }

        public static string evrakgirisi_sorumluluk_merkezi_secimi
        {
            get { return ResourceManager.GetString("evrakgirisi_sorumluluk_merkezi_secimi", resourceCulture); }
        }

        public static string evrakgirisi_stok_ekleme
        {
            get { return ResourceManager.GetString("evrakgirisi_stok_ekleme", resourceCulture); }
        }

        public static string evrakgirisi_stok_secimi
        {
            get { return ResourceManager.GetString("evrakgirisi_stok_secimi", resourceCulture); }
        }

        public static string evrakgirisi_stok_seviyesi_yeterli_degil
        {
            get { return ResourceManager.GetString("evrakgirisi_stok_seviyesi_yeterli_degil", resourceCulture); }
        }

        public static string evrakgirisi_sube_secimi
        {
            get { return ResourceManager.GetString("evrakgirisi_sube_secimi", resourceCulture); }
        }

        public static string evrakgirisi_tahsilat_ekle
        {
            get { return ResourceManager.GetString("evrakgirisi_tahsilat_ekle", resourceCulture); }
        }

        public static string evrakgirisi_tahsilat_girisi
        {
            get { return ResourceManager.GetString("evrakgirisi_tahsilat_girisi", resourceCulture); }
        }

        public static string evrakgirisi_tahsilat_tutari
        {
            get { return ResourceManager.GetString("evrakgirisi_tahsilat_tutari", resourceCulture); }
        }

        public static string evrakgirisi_tahsilat_tutari_girilmek_zorunda
        {
            get { return ResourceManager.GetString("evrakgirisi_tahsilat_tutari_girilmek_zorunda", resourceCulture); }
        }

        public static string evrakgirisi_tamamini_karsila
        {
            get { return ResourceManager.GetString("evrakgirisi_tamamini_karsila", resourceCulture); }
        }

        public static string evrakgirisi_teslim_tarihi
        {
            get { return ResourceManager.GetString("evrakgirisi_teslim_tarihi", resourceCulture); }
        }

        public static string evrakgirisi_teslim_tarihi_evrak_tarihinden_once_olamaz
        {
            get { return ResourceManager.GetString("evrakgirisi_teslim_tarihi_evrak_tarihinden_once_olamaz", resourceCulture); }
        }

        public static string evrakgirisi_teslim_turu_girilmek_zorunda
        {
            get { return ResourceManager.GetString("evrakgirisi_teslim_turu_girilmek_zorunda", resourceCulture); }
        }

        public static string evrakgirisi_teslim_turu_secimi
        {
            get { return ResourceManager.GetString("evrakgirisi_teslim_turu_secimi", resourceCulture); }
        }

        public static string evrakgirisi_ticaret_turu_secimi
        {
            get { return ResourceManager.GetString("evrakgirisi_ticaret_turu_secimi", resourceCulture); }
        }

        public static string evrakgirisi_toplam_miktar
        {
            get { return ResourceManager.GetString("evrakgirisi_toplam_miktar", resourceCulture); }
        }

        public static string evrakgirisi_toplam_tutar
        {
            get { return ResourceManager.GetString("evrakgirisi_toplam_tutar", resourceCulture); }
        }

        public static string evrakgirisi_urun_daha_once_eklemis_tekrar_ekleme_istiyormusunuz
        {
            get { return ResourceManager.GetString("evrakgirisi_urun_daha_once_eklemis_tekrar_ekleme_istiyormusunuz", resourceCulture); }
        }

        public static string evrakgirisi_urun_miktari_siparis_miktarindan_fazla
        {
            get { return ResourceManager.GetString("evrakgirisi_urun_miktari_siparis_miktarindan_fazla", resourceCulture); }
        }

        public static string evrakgirisi_urunler_karsilanmamis_depolar_arasi_sevk_onay
        {
            get { return ResourceManager.GetString("evrakgirisi_urunler_karsilanmamis_depolar_arasi_sevk_onay", resourceCulture); }
        }

        public static string evrakgirisi_urunler_okutulmamis_eksik_sevkiyat_onay
        {
            get { return ResourceManager.GetString("evrakgirisi_urunler_okutulmamis_eksik_sevkiyat_onay", resourceCulture); }
        }

        public static string evrakgirisi_urunler_sepete_eklendi
        {
            get { return ResourceManager.GetString("evrakgirisi_urunler_sepete_eklendi", resourceCulture); }
        }

        public static string evrakgirisi_urunler_sipariste_yok
        {
            get { return ResourceManager.GetString("evrakgirisi_urunler_sipariste_yok", resourceCulture); }
        }

        public static string evrakgirisi_urunun_minimum_fiyati_uygun_degil
        {
            get { return ResourceManager.GetString("evrakgirisi_urunun_minimum_fiyati_uygun_degil", resourceCulture); }
        }

        public static string evrakgirisi_urunun_minimum_fiyati_uygun_degil_fiyatsiz
        {
            get { return ResourceManager.GetString("evrakgirisi_urunun_minimum_fiyati_uygun_degil_fiyatsiz", resourceCulture); }
        }

        public static string evrakgirisi_yekun
        {
            get { return ResourceManager.GetString("evrakgirisi_yekun", resourceCulture); }
        }

        public static string evrakgirisi_zaten_karsilanmis_durumda
        {
            get { return ResourceManager.GetString("evrakgirisi_zaten_karsilanmis_durumda", resourceCulture); }
        }

        public static string evrakgirisi_zorunlu_aciklama1
        {
            get { return ResourceManager.GetString("evrakgirisi_zorunlu_aciklama1", resourceCulture); }
        }

        public static string evrakgirisi_zorunlu_aciklama10
        {
            get { return ResourceManager.GetString("evrakgirisi_zorunlu_aciklama10", resourceCulture); }
        }

        public static string evrakgirisi_zorunlu_aciklama2
        {
            get { return ResourceManager.GetString("evrakgirisi_zorunlu_aciklama2", resourceCulture); }
        }

        public static string evrakgirisi_zorunlu_aciklama3
        {
            get { return ResourceManager.GetString("evrakgirisi_zorunlu_aciklama3", resourceCulture); }
        }

        public static string evrakgirisi_zorunlu_aciklama4
        {
            get { return ResourceManager.GetString("evrakgirisi_zorunlu_aciklama4", resourceCulture); }
        }

        public static string evrakgirisi_zorunlu_aciklama5
        {
            get { return ResourceManager.GetString("evrakgirisi_zorunlu_aciklama5", resourceCulture); }
        }

        public static string evrakgirisi_zorunlu_aciklama6
        {
            get { return ResourceManager.GetString("evrakgirisi_zorunlu_aciklama6", resourceCulture); }
        }

        public static string evrakgirisi_zorunlu_aciklama7
        {
            get { return ResourceManager.GetString("evrakgirisi_zorunlu_aciklama7", resourceCulture); }
        }

        public static string evrakgirisi_zorunlu_aciklama8
        {
            get { return ResourceManager.GetString("evrakgirisi_zorunlu_aciklama8", resourceCulture); }
        }

        public static string evrakgirisi_zorunlu_aciklama9
        {
            get { return ResourceManager.GetString("evrakgirisi_zorunlu_aciklama9", resourceCulture); }
        }

        public static string evrakgirisi_zorunlu_belge_no
        {
            get { return ResourceManager.GetString("evrakgirisi_zorunlu_belge_no", resourceCulture); }
        }

        public static string evrakgirisi_zorunlu_evrak_seri
        {
            get { return ResourceManager.GetString("evrakgirisi_zorunlu_evrak_seri", resourceCulture); }
        }

        public static string evrakgirisi_zorunlu_evrak_sira
        {
            get { return ResourceManager.GetString("evrakgirisi_zorunlu_evrak_sira", resourceCulture); }
        }

        public static string evrakgirisi_zorunlu_proje
        {
            get { return ResourceManager.GetString("evrakgirisi_zorunlu_proje", resourceCulture); }
        }

        public static string evrakgirisi_zorunlu_sorumluluk_merkezi
        {
            get { return ResourceManager.GetString("evrakgirisi_zorunlu_sorumluluk_merkezi", resourceCulture); }
        }

        public static string firmaekleme_cihaz_limiti_dolu
        {
            get { return ResourceManager.GetString("firmaekleme_cihaz_limiti_dolu", resourceCulture); }
        }

        public static string firmaekleme_demo_uyarisi
        {
            get { return ResourceManager.GetString("firmaekleme_demo_uyarisi", resourceCulture); }
        }

        public static string firmaekleme_firma_daha_once_eklenmis
        {
            get { return ResourceManager.GetString("firmaekleme_firma_daha_once_eklenmis", resourceCulture); }
        }

        public static string firmaekleme_firma_ekle
        {
            get { return ResourceManager.GetString("firmaekleme_firma_ekle", resourceCulture); }
        }

        public static string firmaekleme_firma_eklenemedi
        {
            get { return ResourceManager.GetString("firmaekleme_firma_eklenemedi", resourceCulture); }
        }

        public static string firmaekleme_firma_girilmek_zorunda
        {
            get { return ResourceManager.GetString("firmaekleme_firma_girilmek_zorunda", resourceCulture); }
        }

        public static string firmaekleme_kurulum_sifresi
        {
            get { return ResourceManager.GetString("firmaekleme_kurulum_sifresi", resourceCulture); }
        }

        public static string firmaekleme_sifre_girilmek_zorunda
        {
            get { return ResourceManager.GetString("firmaekleme_sifre_girilmek_zorunda", resourceCulture); }
        }

        public static string firmasil_firma_sil
        {
            get { return ResourceManager.GetString("firmasil_firma_sil", resourceCulture); }
        }

        public static string firmasil_firma_tanimi_sil
        {
            get { return ResourceManager.GetString("firmasil_firma_tanimi_sil", resourceCulture); }
        }

        public static string firmasil_offline_kayitlari_sil
        {
            get { return ResourceManager.GetString("firmasil_offline_kayitlari_sil", resourceCulture); }
        }

        public static string firmasil_senkronizasyon_bilgisini_sil
        {
            get { return ResourceManager.GetString("firmasil_senkronizasyon_bilgisini_sil", resourceCulture); }
        }

        public static string gene_kredi_karti
        {
            get { return ResourceManager.GetString("gene_kredi_karti", resourceCulture); }
        }

        public static string genel_aciklama
        {
            get { return ResourceManager.GetString("genel_aciklama", resourceCulture); }
        }

        public static string genel_adet
        {
            get { return ResourceManager.GetString("genel_adet", resourceCulture); }
        }

        public static string genel_adres_secimi_yapmadiniz
        {
            get { return ResourceManager.GetString("genel_adres_secimi_yapmadiniz", resourceCulture); }
        }

        public static string genel_alacakli
        {
            get { return ResourceManager.GetString("genel_alacakli", resourceCulture); }
        }

        public static string genel_alici
        {
            get { return ResourceManager.GetString("genel_alici", resourceCulture); }
        }

        public static string genel_ana_doviz
        {
            get { return ResourceManager.GetString("genel_ana_doviz", resourceCulture); }
        }

        public static string genel_ara
        {
            get { return ResourceManager.GetString("genel_ara", resourceCulture); }
        }

        public static string genel_ayarlar
        {
            get { return ResourceManager.GetString("genel_ayarlar", resourceCulture); }
        }

        public static string genel_aygit_bagli_degil
        {
            get { return ResourceManager.GetString("genel_aygit_bagli_degil", resourceCulture); }
        }

        public static string genel_aygit_bulunamadi
        {
            get { return ResourceManager.GetString("genel_aygit_bulunamadi", resourceCulture); }
        }

        public static string genel_baglanti_yok
        {
            get { return ResourceManager.GetString("genel_baglanti_yok", resourceCulture); }
        }

        public static string genel_bakiye
        {
            get { return ResourceManager.GetString("genel_bakiye", resourceCulture); }
        }

        public static string genel_banka
        {
            get { return ResourceManager.GetString("genel_banka", resourceCulture); }
        }

        public static string genel_barkod
        {
            get { return ResourceManager.GetString("genel_barkod", resourceCulture); }
        }

        public static string genel_basarisiz
        {
            get { return ResourceManager.GetString("genel_basarisiz", resourceCulture); }
        }

        public static string genel_baslangic_tarihi
        {
            get { return ResourceManager.GetString("genel_baslangic_tarihi", resourceCulture); }
        }

        public static string genel_baslangic_tarihini_degistir
        {
            get { return ResourceManager.GetString("genel_baslangic_tarihini_degistir", resourceCulture); }
        }

        public static string genel_bilgiler_cekilemedi
        {
            get { return ResourceManager.GetString("genel_bilgiler_cekilemedi", resourceCulture); }
        }

        public static string genel_birim_fiyat
        {
            get { return ResourceManager.GetString("genel_birim_fiyat", resourceCulture); }
        }

        public static string genel_bitis_tarihi
        {
            get { return ResourceManager.GetString("genel_bitis_tarihi", resourceCulture); }
        }

        public static string genel_bitis_tarihini_degistir
        {
            get { return ResourceManager.GetString("genel_bitis_tarihini_degistir", resourceCulture); }
        }

        public static string genel_bluetooth_aygit_ismi_tanimlanmamis_durumda
        {
            get { return ResourceManager.GetString("genel_bluetooth_aygit_ismi_tanimlanmamis_durumda", resourceCulture); }
        }

        public static string genel_bolgesi
        {
            get { return ResourceManager.GetString("genel_bolgesi", resourceCulture); }
        }

        public static string genel_borclu
        {
            get { return ResourceManager.GetString("genel_borclu", resourceCulture); }
        }

        public static string genel_boylam
        {
            get { return ResourceManager.GetString("genel_boylam", resourceCulture); }
        }

        public static string genel_brut
        {
            get { return ResourceManager.GetString("genel_brut", resourceCulture); }
        }

        public static string genel_brut_fiyat
        {
            get { return ResourceManager.GetString("genel_brut_fiyat", resourceCulture); }
        }

        public static string genel_bu_islem_icin_yetkiniz_bulunmamakta
        {
            get { return ResourceManager.GetString("genel_bu_islem_icin_yetkiniz_bulunmamakta", resourceCulture); }
        }

        public static string genel_cari_secimi_yapmadiniz
        {
            get { return ResourceManager.GetString("genel_cari_secimi_yapmadiniz", resourceCulture); }
        }

        public static string genel_cek
        {
            get { return ResourceManager.GetString("genel_cek", resourceCulture); }
        }

        public static string genel_cep_telefonu
        {
            get { return ResourceManager.GetString("genel_cep_telefonu", resourceCulture); }
        }

        public static string genel_cikis_depo
        {
            get { return ResourceManager.GetString("genel_cikis_depo", resourceCulture); }
        }

        public static string genel_cikis_yapmak_istiyor_musunuz
        {
            get { return ResourceManager.GetString("genel_cikis_yapmak_istiyor_musunuz", resourceCulture); }
        }

        public static string genel_cinsi
        {
            get { return ResourceManager.GetString("genel_cinsi", resourceCulture); }
        }

        public static string genel_csv_paylas
        {
            get { return ResourceManager.GetString("genel_csv_paylas", resourceCulture); }
        }

        public static string genel_dahil
        {
            get { return ResourceManager.GetString("genel_dahil", resourceCulture); }
        }

        public static string genel_depo
        {
            get { return ResourceManager.GetString("genel_depo", resourceCulture); }
        }

        public static string genel_depo_secimi
        {
            get { return ResourceManager.GetString("genel_depo_secimi", resourceCulture); }
        }

        public static string genel_devam
        {
            get { return ResourceManager.GetString("genel_devam", resourceCulture); }
        }

        public static string genel_duzenle
        {
            get { return ResourceManager.GetString("genel_duzenle", resourceCulture); }
        }

        public static string genel_enlem
        {
            get { return ResourceManager.GetString("genel_enlem", resourceCulture); }
        }

        public static string genel_eposta
        {
            get { return ResourceManager.GetString("genel_eposta", resourceCulture); }
        }

        public static string genel_eposta_gonder
        {
            get { return ResourceManager.GetString("genel_eposta_gonder", resourceCulture); }
        }

        public static string genel_eposta_gonderme
        {
            get { return ResourceManager.GetString("genel_eposta_gonderme", resourceCulture); }
        }

        public static string genel_eposta_gonderme_adres_hatasi
        {
            get { return ResourceManager.GetString("genel_eposta_gonderme_adres_hatasi", resourceCulture); }
        }

        public static string genel_evet
        {
            get { return ResourceManager.GetString("genel_evet", resourceCulture); }
        }

        public static string genel_evrak_cinsi
        {
            get { return ResourceManager.GetString("genel_evrak_cinsi", resourceCulture); }
        }

        public static string genel_evrak_tipi
        {
            get { return ResourceManager.GetString("genel_evrak_tipi", resourceCulture); }
        }

        public static string genel_evrak_tutari
        {
            get { return ResourceManager.GetString("genel_evrak_tutari", resourceCulture); }
        }

        public static string genel_faks
        {
            get { return ResourceManager.GetString("genel_faks", resourceCulture); }
        }

        public static string genel_fatura_durumu
        {
            get { return ResourceManager.GetString("genel_fatura_durumu", resourceCulture); }
        }

        public static string genel_fiyat_listesi
        {
            get { return ResourceManager.GetString("genel_fiyat_listesi", resourceCulture); }
        }

        public static string genel_format
        {
            get { return ResourceManager.GetString("genel_format", resourceCulture); }
        }

        public static string genel_fotograf
        {
            get { return ResourceManager.GetString("genel_fotograf", resourceCulture); }
        }

        public static string genel_genel_bilgiler
        {
            get { return ResourceManager.GetString("genel_genel_bilgiler", resourceCulture); }
        }

        public static string genel_giris_depo
        {
            get { return ResourceManager.GetString("genel_giris_depo", resourceCulture); }
        }

        public static string genel_gonder
        {
            get { return ResourceManager.GetString("genel_gonder", resourceCulture); }
        }

        public static string genel_goruntule
        {
            get { return ResourceManager.GetString("genel_goruntule", resourceCulture); }
        }

        public static string genel_gps_acik_degil
        {
            get { return ResourceManager.GetString("genel_gps_acik_degil", resourceCulture); }
        }

        public static string genel_grubu
        {
            get { return ResourceManager.GetString("genel_grubu", resourceCulture); }
        }

        public static string genel_grup
        {
            get { return ResourceManager.GetString("genel_grup", resourceCulture); }
        }

        public static string genel_gruplama
        {
            get { return ResourceManager.GetString("genel_gruplama", resourceCulture); }
        }

        public static string genel_gruplandirma_secenekleri
        {
            get { return ResourceManager.GetString("genel_gruplandirma_secenekleri", resourceCulture); }
        }

        public static string genel_gun
        {
            get { return ResourceManager.GetString("genel_gun", resourceCulture); }
        }

        public static string genel_gun_sayisi
        {
            get { return ResourceManager.GetString("genel_gun_sayisi", resourceCulture); }
        }

        public static string genel_gun_sayisi_secimi
        {
            get { return ResourceManager.GetString("genel_gun_sayisi_secimi", resourceCulture); }
        }

        public static string genel_haric
        {
            get { return ResourceManager.GetString("genel_haric", resourceCulture); }
        }

        public static string genel_hata
        {
            get { return ResourceManager.GetString("genel_hata", resourceCulture); }
        }

        public static string genel_hayir
        {
            get { return ResourceManager.GetString("genel_hayir", resourceCulture); }
        }

        public static string genel_hepsi
        {
            get { return ResourceManager.GetString("genel_hepsi", resourceCulture); }
        }

        public static string genel_hitap_sekli
        {
            get { return ResourceManager.GetString("genel_hitap_sekli", resourceCulture); }
        }

        public static string genel_il
        {
            get { return ResourceManager.GetString("genel_il", resourceCulture); }
        }

        public static string genel_ilce
        {
            get { return ResourceManager.GetString("genel_ilce", resourceCulture); }
        }

        public static string genel_iskonto
        {
            get { return ResourceManager.GetString("genel_iskonto", resourceCulture); }
        }

        public static string genel_iskonto_yok
        {
            get { return ResourceManager.GetString("genel_iskonto_yok", resourceCulture); }
        }

        public static string genel_islem_seciniz
        {
            get { return ResourceManager.GetString("genel_islem_seciniz", resourceCulture); }
        }

        public static string genel_islem_yapiliyor
        {
            get { return ResourceManager.GetString("genel_islem_yapiliyor", resourceCulture); }
        }

        public static string genel_jpg_paylas
        {
            get { return ResourceManager.GetString("genel_jpg_paylas", resourceCulture); }
        }

        public static string genel_kaydet
        {
            get { return ResourceManager.GetString("genel_kaydet", resourceCulture); }
        }

        public static string genel_kayit_edilemedi
        {
            get { return ResourceManager.GetString("genel_kayit_edilemedi", resourceCulture); }
        }

        public static string genel_kayit_ediliyor
        {
            get { return ResourceManager.GetString("genel_kayit_ediliyor", resourceCulture); }
        }

        public static string genel_kayit_edilmemis_evrak_bulundu
        {
            get { return ResourceManager.GetString("genel_kayit_edilmemis_evrak_bulundu", resourceCulture); }
        }

        public static string genel_kdv
        {
            get { return ResourceManager.GetString("genel_kdv", resourceCulture); }
        }

        public static string genel_kdv_ayir
        {
            get { return ResourceManager.GetString("genel_kdv_ayir", resourceCulture); }
        }

        public static string genel_kdv_dahil
        {
            get { return ResourceManager.GetString("genel_kdv_dahil", resourceCulture); }
        }

        public static string genel_kdv_orani
        {
            get { return ResourceManager.GetString("genel_kdv_orani", resourceCulture); }
        }

        public static string genel_konu
        {
            get { return ResourceManager.GetString("genel_konu", resourceCulture); }
        }

        public static string genel_listeleme_secenekleri
        {
            get { return ResourceManager.GetString("genel_listeleme_secenekleri", resourceCulture); }
        }

        public static string genel_lokasyon_bul
        {
            get { return ResourceManager.GetString("genel_lokasyon_bul", resourceCulture); }
        }

        public static string genel_lokasyon_guncellendi
        {
            get { return ResourceManager.GetString("genel_lokasyon_guncellendi", resourceCulture); }
        }

        public static string genel_lokasyon_guncellendi_mesaj
        {
            get { return ResourceManager.GetString("genel_lokasyon_guncellendi_mesaj", resourceCulture); }
        }

        public static string genel_lokasyon_kayit_edilemedi
        {
            get { return ResourceManager.GetString("genel_lokasyon_kayit_edilemedi", resourceCulture); }
        }

        public static string genel_lutfen_bekleyiniz
        {
            get { return ResourceManager.GetString("genel_lutfen_bekleyiniz", resourceCulture); }
        }

        public static string genel_meblag
        {
            get { return ResourceManager.GetString("genel_meblag", resourceCulture); }
        }

        public static string genel_mesaj
        {
            get { return ResourceManager.GetString("genel_mesaj", resourceCulture); }
        }

        public static string genel_miktar
        {
            get { return ResourceManager.GetString("genel_miktar", resourceCulture); }
        }

        public static string genel_nakit
        {
            get { return ResourceManager.GetString("genel_nakit", resourceCulture); }
        }

        public static string genel_net
        {
            get { return ResourceManager.GetString("genel_net", resourceCulture); }
        }

        public static string genel_net_fiyat
        {
            get { return ResourceManager.GetString("genel_net_fiyat", resourceCulture); }
        }

        public static string genel_odeme_plani
        {
            get { return ResourceManager.GetString("genel_odeme_plani", resourceCulture); }
        }

        public static string genel_onay
        {
            get { return ResourceManager.GetString("genel_onay", resourceCulture); }
        }

        public static string genel_ortalama_evrak_tarihi
        {
            get { return ResourceManager.GetString("genel_ortalama_evrak_tarihi", resourceCulture); }
        }

        public static string genel_ortalama_vade
        {
            get { return ResourceManager.GetString("genel_ortalama_vade", resourceCulture); }
        }

        public static string genel_otomatik
        {
            get { return ResourceManager.GetString("genel_otomatik", resourceCulture); }
        }

        public static string genel_ozel_not
        {
            get { return ResourceManager.GetString("genel_ozel_not", resourceCulture); }
        }

        public static string genel_ozet
        {
            get { return ResourceManager.GetString("genel_ozet", resourceCulture); }
        }

        public static string genel_paylas
        {
            get { return ResourceManager.GetString("genel_paylas", resourceCulture); }
        }

        public static string genel_pdf_paylas
        {
            get { return ResourceManager.GetString("genel_pdf_paylas", resourceCulture); }
        }

        public static string genel_pesin
        {
            get { return ResourceManager.GetString("genel_pesin", resourceCulture); }
        }

        public static string genel_posta_kodu
        {
            get { return ResourceManager.GetString("genel_posta_kodu", resourceCulture); }
        }

        public static string genel_rapor
        {
            get { return ResourceManager.GetString("genel_rapor", resourceCulture); }
        }

        public static string genel_rapor_secimi
        {
            get { return ResourceManager.GetString("genel_rapor_secimi", resourceCulture); }
        }

        public static string genel_saat
        {
            get { return ResourceManager.GetString("genel_saat", resourceCulture); }
        }

        public static string genel_satir_aciklamasi
        {
            get { return ResourceManager.GetString("genel_satir_aciklamasi", resourceCulture); }
        }

        public static string genel_secimi_kaldir
        {
            get { return ResourceManager.GetString("genel_secimi_kaldir", resourceCulture); }
        }

        public static string genel_sektor
        {
            get { return ResourceManager.GetString("genel_sektor", resourceCulture); }
        }

        public static string genel_senet
        {
            get { return ResourceManager.GetString("genel_senet", resourceCulture); }
        }

        public static string genel_sifre_hatali
        {
            get { return ResourceManager.GetString("genel_sifre_hatali", resourceCulture); }
        }

        public static string genel_sil
        {
            get { return ResourceManager.GetString("genel_sil", resourceCulture); }
        }

        public static string genel_siralama
        {
            get { return ResourceManager.GetString("genel_siralama", resourceCulture); }
        }

        public static string genel_sonuc
        {
            get { return ResourceManager.GetString("genel_sonuc", resourceCulture); }
        }

        public static string genel_sube
        {
            get { return ResourceManager.GetString("genel_sube", resourceCulture); }
        }

        public static string genel_tamam
        {
            get { return ResourceManager.GetString("genel_tamam", resourceCulture); }
        }

        public static string genel_tarih
        {
            get { return ResourceManager.GetString("genel_tarih", resourceCulture); }
        }

        public static string genel_tarih_secimi
        {
            get { return ResourceManager.GetString("genel_tarih_secimi", resourceCulture); }
        }

        public static string genel_telefon_bolge_kodu
        {
            get { return ResourceManager.GetString("genel_telefon_bolge_kodu", resourceCulture); }
        }

        public static string genel_temsilci
        {
            get { return ResourceManager.GetString("genel_temsilci", resourceCulture); }
        }

        public static string genel_temsilciler
        {
            get { return ResourceManager.GetString("genel_temsilciler", resourceCulture); }
        }

        public static string genel_teslim_durumu
        {
            get { return ResourceManager.GetString("genel_teslim_durumu", resourceCulture); }
        }

        public static string genel_tipi
        {
            get { return ResourceManager.GetString("genel_tipi", resourceCulture); }
        }

        public static string genel_toplam
        {
            get { return ResourceManager.GetString("genel_toplam", resourceCulture); }
        }

        public static string genel_toplam_fiyat
        {
            get { return ResourceManager.GetString("genel_toplam_fiyat", resourceCulture); }
        }

        public static string genel_toplam_meblag
        {
            get { return ResourceManager.GetString("genel_toplam_meblag", resourceCulture); }
        }

        public static string genel_tumunu_sec
        {
            get { return ResourceManager.GetString("genel_tumunu_sec", resourceCulture); }
        }

        public static string genel_tutar
        {
            get { return ResourceManager.GetString("genel_tutar", resourceCulture); }
        }

        public static string genel_uyari
        {
            get { return ResourceManager.GetString("genel_uyari", resourceCulture); }
        }

        public static string genel_vade
        {
            get { return ResourceManager.GetString("genel_vade", resourceCulture); }
        }

        public static string genel_vazgec
        {
            get { return ResourceManager.GetString("genel_vazgec", resourceCulture); }
        }

        public static string genel_web_adresi
        {
            get { return ResourceManager.GetString("genel_web_adresi", resourceCulture); }
        }

        public static string genel_xls_paylas
        {
            get { return ResourceManager.GetString("genel_xls_paylas", resourceCulture); }
        }

        public static string genel_yazdir_nokta_vuruslu
        {
            get { return ResourceManager.GetString("genel_yazdir_nokta_vuruslu", resourceCulture); }
        }

        public static string genel_yazdirma_hatasi
        {
            get { return ResourceManager.GetString("genel_yazdirma_hatasi", resourceCulture); }
        }

        public static string genel_yazici_tanimlama_hatasi
        {
            get { return ResourceManager.GetString("genel_yazici_tanimlama_hatasi", resourceCulture); }
        }

        public static string genel_yetkili_adi
        {
            get { return ResourceManager.GetString("genel_yetkili_adi", resourceCulture); }
        }

        public static string genel_yetkili_soyadi
        {
            get { return ResourceManager.GetString("genel_yetkili_soyadi", resourceCulture); }
        }

        public static string genel_yetkiniz_yok
        {
            get { return ResourceManager.GetString("genel_yetkiniz_yok", resourceCulture); }
        }

        public static string stok_barkod_bulunamadi
        {
            get { return ResourceManager.GetString("stok_barkod_bulunamadi", resourceCulture); }
        }

        public static string genel_yok
        {
            get { return ResourceManager.GetString("genel_yok", resourceCulture); }
        }

        public static string giris_demo_uyarisi
        {
            get { return ResourceManager.GetString("giris_demo_uyarisi", resourceCulture); }
        }

        public static string giris_firma
        {
            get { return ResourceManager.GetString("giris_firma", resourceCulture); }
        }

        public static string giris_firma_ekleme
        {
            get { return ResourceManager.GetString("giris_firma_ekleme", resourceCulture); }
        }

        public static string giris_firma_silme
        {
            get { return ResourceManager.GetString("giris_firma_silme", resourceCulture); }
        }

        public static string giris_giris_yapilamadi
        {
            get { return ResourceManager.GetString("giris_giris_yapilamadi", resourceCulture); }
        }

        public static string giris_hatirla
        {
            get { return ResourceManager.GetString("giris_hatirla", resourceCulture); }
        }

        public static string giris_kullanici_adi
        {
            get { return ResourceManager.GetString("giris_kullanici_adi", resourceCulture); }
        }

        public static string giris_kullanici_adi_veya_sifre_hatali
        {
            get { return ResourceManager.GetString("giris_kullanici_adi_veya_sifre_hatali", resourceCulture); }
        }

        public static string giris_kullanici_girisi
        {
            get { return ResourceManager.GetString("giris_kullanici_girisi", resourceCulture); }
        }

        public static string giris_sifre
        {
            get { return ResourceManager.GetString("giris_sifre", resourceCulture); }
        }

        public static string guncelleme_bilgiler_guncelleniyor
        {
            get { return ResourceManager.GetString("guncelleme_bilgiler_guncelleniyor", resourceCulture); }
        }

        public static string guncelleme_internete_baglanilamadi
        {
            get { return ResourceManager.GetString("guncelleme_internete_baglanilamadi", resourceCulture); }
        }

        public static string guncelleme_lisans_bilgisi_kontrol_ediliyor
        {
            get { return ResourceManager.GetString("guncelleme_lisans_bilgisi_kontrol_ediliyor", resourceCulture); }
        }

        public static string guncelleme_lisans_hatasi
        {
            get { return ResourceManager.GetString("guncelleme_lisans_hatasi", resourceCulture); }
        }

        public static string guncelleme_liste_cekiliyor
        {
            get { return ResourceManager.GetString("guncelleme_liste_cekiliyor", resourceCulture); }
        }

        public static string guncelleme_servis_bilgileri_cekiliyor
        {
            get { return ResourceManager.GetString("guncelleme_servis_bilgileri_cekiliyor", resourceCulture); }
        }

        public static string guncelleme_servis_guncelleme_gerekmekte
        {
            get { return ResourceManager.GetString("guncelleme_servis_guncelleme_gerekmekte", resourceCulture); }
        }

        public static string guncelleme_servise_erisilemedi
        {
            get { return ResourceManager.GetString("guncelleme_servise_erisilemedi", resourceCulture); }
        }

        public static string guncelleme_stok_fotograflari_guncelleniyor
        {
            get { return ResourceManager.GetString("guncelleme_stok_fotograflari_guncelleniyor", resourceCulture); }
        }

        public static string guncelleme_veritabanina_baglaniyor
        {
            get { return ResourceManager.GetString("guncelleme_veritabanina_baglaniyor", resourceCulture); }
        }

        public static string hepsini_iade_al
        {
            get { return ResourceManager.GetString("hepsini_iade_al", resourceCulture); }
        }

        public static string kayithikayesi_aktarilacak_olarak_isaretle
        {
            get { return ResourceManager.GetString("kayithikayesi_aktarilacak_olarak_isaretle", resourceCulture); }
        }

        public static string kayithikayesi_aktarilmis_evragi_tekrar_aktarmak_istediginize_emin_misiniz
        {
            get { return ResourceManager.GetString("kayithikayesi_aktarilmis_evragi_tekrar_aktarmak_istediginize_emin_misiniz", resourceCulture); }
        }

        public static string kayithikayesi_efatura_mukelleflerine_fatura_yazdirilamaz
        {
            get { return ResourceManager.GetString("kayithikayesi_efatura_mukelleflerine_fatura_yazdirilamaz", resourceCulture); }
        }

        public static string kayithikayesi_sadece_aktarilmis_evraklar_yazdirilabilir
        {
            get { return ResourceManager.GetString("kayithikayesi_sadece_aktarilmis_evraklar_yazdirilabilir", resourceCulture); }
        }

        public static string kayithikayesi_secilen_evrak_tipi_desteklenmiyor
        {
            get { return ResourceManager.GetString("kayithikayesi_secilen_evrak_tipi_desteklenmiyor", resourceCulture); }
        }

        public static string kayithikayesi_secili_kaydi_silmek_istediginize_emin_misiniz
        {
            get { return ResourceManager.GetString("kayithikayesi_secili_kaydi_silmek_istediginize_emin_misiniz", resourceCulture); }
        }

        public static string kismen_iade_al
        {
            get { return ResourceManager.GetString("kismen_iade_al", resourceCulture); }
        }

        public static string rapor_toplamlar_satir
        {
            get { return ResourceManager.GetString("rapor_toplamlar_satir", resourceCulture); }
        }

        public static string sadece_acik_siparisi_olanlar
        {
            get { return ResourceManager.GetString("sadece_acik_siparisi_olanlar", resourceCulture); }
        }

        public static string siparis_acik_siparis_miktari
        {
            get { return ResourceManager.GetString("siparis_acik_siparis_miktari", resourceCulture); }
        }

        public static string siparis_acik_siparis_yok
        {
            get { return ResourceManager.GetString("siparis_acik_siparis_yok", resourceCulture); }
        }

        public static string siparis_bekleyenler
        {
            get { return ResourceManager.GetString("siparis_bekleyenler", resourceCulture); }
        }

        public static string siparis_kalan_miktar
        {
            get { return ResourceManager.GetString("siparis_kalan_miktar", resourceCulture); }
        }

        public static string siparis_miktar_birim_acik_siparis_var
        {
            get { return ResourceManager.GetString("siparis_miktar_birim_acik_siparis_var", resourceCulture); }
        }

        public static string siparis_miktar_birim_verilen_siparis_var
        {
            get { return ResourceManager.GetString("siparis_miktar_birim_verilen_siparis_var", resourceCulture); }
        }

        public static string siparis_onaylama
        {
            get { return ResourceManager.GetString("siparis_onaylama", resourceCulture); }
        }

        public static string siparis_siparis_miktari
        {
            get { return ResourceManager.GetString("siparis_siparis_miktari", resourceCulture); }
        }

        public static string siparis_teslim_edilen_miktar
        {
            get { return ResourceManager.GetString("siparis_teslim_edilen_miktar", resourceCulture); }
        }

        public static string siparis_teslim_edilenler
        {
            get { return ResourceManager.GetString("siparis_teslim_edilenler", resourceCulture); }
        }

        public static string siparis_teslim_tarihi
        {
            get { return ResourceManager.GetString("siparis_teslim_tarihi", resourceCulture); }
        }

        public static string siparis_tumu
        {
            get { return ResourceManager.GetString("siparis_tumu", resourceCulture); }
        }

        public static string siparis_vazgecilen_miktar
        {
            get { return ResourceManager.GetString("siparis_vazgecilen_miktar", resourceCulture); }
        }

        public static string siparis_vazgecilenler
        {
            get { return ResourceManager.GetString("siparis_vazgecilenler", resourceCulture); }
        }

        public static string siparis_verilen_siparis_yok
        {
            get { return ResourceManager.GetString("siparis_verilen_siparis_yok", resourceCulture); }
        }

        public static string stok_alt_grubu
        {
            get { return ResourceManager.GetString("stok_alt_grubu", resourceCulture); }
        }

        public static string stok_ambar_adresi_bilgileri_kayit_edildi
        {
            get { return ResourceManager.GetString("stok_ambar_adresi_bilgileri_kayit_edildi", resourceCulture); }
        }

        public static string stok_ambar_adresi_secimi
        {
            get { return ResourceManager.GetString("stok_ambar_adresi_secimi", resourceCulture); }
        }

        public static string stok_ana_grubu
        {
            get { return ResourceManager.GetString("stok_ana_grubu", resourceCulture); }
        }

        public static string stok_ana_gruplari
        {
            get { return ResourceManager.GetString("stok_ana_gruplari", resourceCulture); }
        }

        public static string stok_birim1
        {
            get { return ResourceManager.GetString("stok_birim1", resourceCulture); }
        }

        public static string stok_birim2
        {
            get { return ResourceManager.GetString("stok_birim2", resourceCulture); }
        }

        public static string stok_birim3
        {
            get { return ResourceManager.GetString("stok_birim3", resourceCulture); }
        }

        public static string stok_birim4
        {
            get { return ResourceManager.GetString("stok_birim4", resourceCulture); }
        }

        public static string stok_birim_brut_fiyat_kdv_dahil
        {
            get { return ResourceManager.GetString("stok_birim_brut_fiyat_kdv_dahil", resourceCulture); }
        }

        public static string stok_birim_brut_fiyat_kdv_haric
        {
            get { return ResourceManager.GetString("stok_birim_brut_fiyat_kdv_haric", resourceCulture); }
        }

        public static string stok_birim_fiyatin_sifirdan_buyuk_olmasi_gerekmektedir
        {
            get { return ResourceManager.GetString("stok_birim_fiyatin_sifirdan_buyuk_olmasi_gerekmektedir", resourceCulture); }
        }

        public static string stok_birimler
        {
            get { return ResourceManager.GetString("stok_birimler", resourceCulture); }
        }

        public static string stok_fiyat_kaynagi
        {
            get { return ResourceManager.GetString("stok_fiyat_kaynagi", resourceCulture); }
        }

        public static string stok_gruplandirma_ana_alt_gruba_gore
        {
            get { return ResourceManager.GetString("stok_gruplandirma_ana_alt_gruba_gore", resourceCulture); }
        }

        public static string stok_gruplandirma_kategorilere_gore
        {
            get { return ResourceManager.GetString("stok_gruplandirma_kategorilere_gore", resourceCulture); }
        }

        public static string stok_gruplandirma_markalara_gore
        {
            get { return ResourceManager.GetString("stok_gruplandirma_markalara_gore", resourceCulture); }
        }

        public static string stok_gruplandirma_reyonlara_gore
        {
            get { return ResourceManager.GetString("stok_gruplandirma_reyonlara_gore", resourceCulture); }
        }

        public static string stok_gruplandirma_sektorlere_gore
        {
            get { return ResourceManager.GetString("stok_gruplandirma_sektorlere_gore", resourceCulture); }
        }

        public static string stok_gruplandirma_tum_stoklar
        {
            get { return ResourceManager.GetString("stok_gruplandirma_tum_stoklar", resourceCulture); }
        }

        public static string stok_gruplandirma_ureticilere_gore
        {
            get { return ResourceManager.GetString("stok_gruplandirma_ureticilere_gore", resourceCulture); }
        }

        public static string stok_iskonto_uygulanacak
        {
            get { return ResourceManager.GetString("stok_iskonto_uygulanacak", resourceCulture); }
        }

        public static string stok_iskontolu_fiyat
        {
            get { return ResourceManager.GetString("stok_iskontolu_fiyat", resourceCulture); }
        }

        public static string stok_ismi
        {
            get { return ResourceManager.GetString("stok_ismi", resourceCulture); }
        }

        public static string stok_kategorileri
        {
            get { return ResourceManager.GetString("stok_kategorileri", resourceCulture); }
        }

        public static string stok_kisa_ismi
        {
            get { return ResourceManager.GetString("stok_kisa_ismi", resourceCulture); }
        }

        public static string stok_kodu
        {
            get { return ResourceManager.GetString("stok_kodu", resourceCulture); }
        }

        public static string stok_listeleme_ayarlari_kategorilere_gore
        {
            get { return ResourceManager.GetString("stok_listeleme_ayarlari_kategorilere_gore", resourceCulture); }
        }

        public static string stok_listeleme_ayarlari_markalara_gore
        {
            get { return ResourceManager.GetString("stok_listeleme_ayarlari_markalara_gore", resourceCulture); }
        }

        public static string stok_listeleme_ayarlari_reyonlara_gore
        {
            get { return ResourceManager.GetString("stok_listeleme_ayarlari_reyonlara_gore", resourceCulture); }
        }

        public static string stok_listeleme_ayarlari_sektorlere_gore
        {
            get { return ResourceManager.GetString("stok_listeleme_ayarlari_sektorlere_gore", resourceCulture); }
        }

        public static string stok_listeleme_ayarlari_ureticilere_gore
        {
            get { return ResourceManager.GetString("stok_listeleme_ayarlari_ureticilere_gore", resourceCulture); }
        }

        public static string stok_mal_fazlasi_girisi
        {
            get { return ResourceManager.GetString("stok_mal_fazlasi_girisi", resourceCulture); }
        }

        public static string stok_marka
        {
            get { return ResourceManager.GetString("stok_marka", resourceCulture); }
        }

        public static string stok_markalari
        {
            get { return ResourceManager.GetString("stok_markalari", resourceCulture); }
        }

        public static string stok_reyon
        {
            get { return ResourceManager.GetString("stok_reyon", resourceCulture); }
        }

        public static string stok_reyonlari
        {
            get { return ResourceManager.GetString("stok_reyonlari", resourceCulture); }
        }

        public static string stok_tanimli_iskonto_yok
        {
            get { return ResourceManager.GetString("stok_tanimli_iskonto_yok", resourceCulture); }
        }

        public static string stok_uretici
        {
            get { return ResourceManager.GetString("stok_uretici", resourceCulture); }
        }

        public static string stok_ureticileri
        {
            get { return ResourceManager.GetString("stok_ureticileri", resourceCulture); }
        }

        public static string stok_yoldaki_mallar
        {
            get { return ResourceManager.GetString("stok_yoldaki_mallar", resourceCulture); }
        }

        public static string stokdetay_ambar_adresi
        {
            get { return ResourceManager.GetString("stokdetay_ambar_adresi", resourceCulture); }
        }

        public static string stokdetay_finansal_bilgiler
        {
            get { return ResourceManager.GetString("stokdetay_finansal_bilgiler", resourceCulture); }
        }

        public static string stokdetay_fiyat_ayarlari
        {
            get { return ResourceManager.GetString("stokdetay_fiyat_ayarlari", resourceCulture); }
        }

        public static string tahsilat_borclu_ismi
        {
            get { return ResourceManager.GetString("tahsilat_borclu_ismi", resourceCulture); }
        }

        public static string tahsilat_cek_aciklama
        {
            get { return ResourceManager.GetString("tahsilat_cek_aciklama", resourceCulture); }
        }

        public static string tahsilat_cek_detaylari
        {
            get { return ResourceManager.GetString("tahsilat_cek_detaylari", resourceCulture); }
        }

        public static string tahsilat_cek_ekle
        {
            get { return ResourceManager.GetString("tahsilat_cek_ekle", resourceCulture); }
        }

        public static string tahsilat_cek_kendisi
        {
            get { return ResourceManager.GetString("tahsilat_cek_kendisi", resourceCulture); }
        }

        public static string tahsilat_cek_musterisi
        {
            get { return ResourceManager.GetString("tahsilat_cek_musterisi", resourceCulture); }
        }

        public static string tahsilat_cek_no
        {
            get { return ResourceManager.GetString("tahsilat_cek_no", resourceCulture); }
        }

        public static string tahsilat_referans_no
        {
            get { return ResourceManager.GetString("tahsilat_referans_no", resourceCulture); }
        }

        public static string tahsilat_referans_no_otomatik
        {
            get { return ResourceManager.GetString("tahsilat_referans_no_otomatik", resourceCulture); }
        }

        public static string tamamini_iade_al
        {
            get { return ResourceManager.GetString("tamamini_iade_al", resourceCulture); }
        }

        public static string ticaretturu_ihrac_kayitli_yurt_ici_ticaret
        {
            get { return ResourceManager.GetString("ticaretturu_ihrac_kayitli_yurt_ici_ticaret", resourceCulture); }
        }

        public static string ticaretturu_perakende_yurt_ici_ticaret
        {
            get { return ResourceManager.GetString("ticaretturu_perakende_yurt_ici_ticaret", resourceCulture); }
        }

        public static string ticaretturu_toptan_yurt_ici_ticaret
        {
            get { return ResourceManager.GetString("ticaretturu_toptan_yurt_ici_ticaret", resourceCulture); }
        }

        public static string ticaretturu_yurt_disi_nitelikli_ihrac_kayitli_ticaret
        {
            get { return ResourceManager.GetString("ticaretturu_yurt_disi_nitelikli_ihrac_kayitli_ticaret", resourceCulture); }
        }

        public static string ticaretturu_yurt_disi_ticaret
        {
            get { return ResourceManager.GetString("ticaretturu_yurt_disi_ticaret", resourceCulture); }
        }

        public static string ticaretturu_yurtdisi_nitelikli_yurt_ici_ticaret
        {
            get { return ResourceManager.GetString("ticaretturu_yurtdisi_nitelikli_yurt_ici_ticaret", resourceCulture); }
        }

        public static string veritabani_kontrolu
        {
            get { return ResourceManager.GetString("veritabani_kontrolu", resourceCulture); }
        }

        public static string ziyaret_gune_basla
        {
            get { return ResourceManager.GetString("ziyaret_gune_basla", resourceCulture); }
        }

        public static string ziyaret_gune_baslama
        {
            get { return ResourceManager.GetString("ziyaret_gune_baslama", resourceCulture); }
        }

        public static string ziyaret_gunu_bitir
        {
            get { return ResourceManager.GetString("ziyaret_gunu_bitir", resourceCulture); }
        }

        public static string ziyaret_gunu_bitirme
        {
            get { return ResourceManager.GetString("ziyaret_gunu_bitirme", resourceCulture); }
        }
    }
}
