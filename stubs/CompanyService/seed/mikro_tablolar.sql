-- The Mikro tables that the app copies, with Mikro's column names; run for every Mikro database of servis.sql.
CREATE TABLE CARI_HESAPLAR (cari_Guid BLOB, cari_kod TEXT, cari_unvan1 TEXT, cari_unvan2 TEXT, cari_doviz_cinsi INTEGER,
    cari_doviz_cinsi1 INTEGER, cari_doviz_cinsi2 INTEGER, cari_vdaire_adi TEXT, cari_vdaire_no TEXT, cari_VergiKimlikNo TEXT,
    cari_temsilci_kodu TEXT, cari_grup_kodu TEXT, cari_bolge_kodu TEXT, cari_sektor_kodu TEXT, cari_satis_fk INTEGER,
    cari_satis_isk_kod TEXT, cari_odemeplan_no INTEGER, cari_CepTel TEXT, cari_EMail TEXT, cari_wwwadresi TEXT,
    cari_Ana_cari_kodu TEXT, cari_hareket_tipi INTEGER, cari_baglanti_tipi INTEGER, cari_iptal INTEGER,
    cari_cari_tipi INTEGER, cari_efatura_fl INTEGER, cari_eirsaliye_fl INTEGER, cari_kilitli INTEGER, cari_sevk_adres_no INTEGER,
    cari_VarsayilanGirisDepo INTEGER, cari_VarsayilanCikisDepo INTEGER, cari_vade_fark_yuz2 REAL, cari_hal_kom_yuzdesi REAL,
    cari_pos_ongpesyuzde REAL, cari_sifre TEXT, cari_yazboz_tahtasi TEXT, cari_create_date TEXT, cari_lastup_date TEXT);
CREATE TABLE CARI_HESAP_ADRESLERI (adr_Guid BLOB, adr_cari_kod TEXT, adr_adres_no INTEGER, adr_cadde TEXT, adr_sokak TEXT,
    adr_ilce TEXT, adr_il TEXT, adr_posta_kodu TEXT, adr_ulke TEXT, adr_tel_bolge_kodu TEXT, adr_tel_no1 TEXT, adr_tel_no2 TEXT,
    adr_tel_faxno TEXT, adr_gps_enlem REAL, adr_gps_boylam REAL, adr_ozel_not TEXT, adr_tel_ulke_kodu TEXT, adr_temsilci_kodu TEXT,
    adr_rota_sirasi INTEGER, adr_ziyaretgunu INTEGER);
CREATE TABLE CARI_PERSONEL_TANIMLARI (cari_per_Guid BLOB, cari_per_kod TEXT, cari_per_adi TEXT, cari_per_soyadi TEXT, cari_per_tip INTEGER, cari_per_bolge_kodu TEXT);
CREATE TABLE CARI_HESAP_HAREKETLERI (cha_Guid BLOB, cha_RECno INTEGER, cha_RECid_RECno INTEGER, cha_tarihi TEXT, cha_evrakno_seri TEXT, cha_evrakno_sira INTEGER,
    cha_belge_no TEXT, cha_evrak_tip INTEGER, cha_cinsi INTEGER, cha_tip INTEGER, cha_normal_Iade INTEGER, cha_cari_cins INTEGER,
    cha_kod TEXT, cha_grupno INTEGER, cha_karsidgrupno INTEGER, cha_kasa_hizmet INTEGER, cha_kasa_hizkod TEXT, cha_trefno TEXT,
    cha_vade TEXT, cha_aciklama TEXT, cha_srmrkkodu TEXT, cha_karsisrmrkkodu TEXT, cha_projekodu TEXT, cha_meblag REAL,
    cha_d_cins INTEGER, cha_d_kur REAL, cha_ciro_cari_kodu TEXT, cha_firmano INTEGER, cha_subeno INTEGER);
CREATE TABLE CARI_HESAP_GRUPLARI (crg_kod TEXT, crg_isim TEXT);
CREATE TABLE CARI_HESAP_BOLGELERI (bol_kod TEXT, bol_ismi TEXT);
CREATE TABLE CARI_HESAP_YETKILILERI (mye_Guid BLOB, mye_cari_kod TEXT, mye_adres_no INTEGER, mye_isim TEXT, mye_soyisim TEXT, mye_unvan TEXT,
    mye_hitap TEXT, mye_cep_telno TEXT, mye_email_adres TEXT);
CREATE TABLE CARI_HESAP_TEMINATLARI (ctm_Guid BLOB, ctm_cari_kodu TEXT, ctm_firmano INTEGER, ctm_teminat_tipi INTEGER, ctm_tutari REAL);
CREATE TABLE CARI_HESAP_HAREKETLERI_OZET (cho_RECno INTEGER, cho_CariKodu TEXT, cho_ProjeKodu TEXT, cho_SrmMerkezi TEXT, cho_Ana_Borc REAL,
    cho_Ana_Alacak REAL, cho_Alt_Borc REAL, cho_Alt_Alacak REAL, cho_Orj_Borc REAL, cho_Orj_Alacak REAL, cho_firmano INTEGER, cho_subeno INTEGER,
    cho_Cinsi INTEGER, cho_GrupNo INTEGER, cho_MaliYil INTEGER, cho_Donem INTEGER, cho_HareketCins INTEGER);
CREATE TABLE STOKLAR (sto_Guid BLOB, sto_kod TEXT, sto_isim TEXT, sto_kisa_ismi TEXT, sto_yabanci_isim TEXT,
    sto_birim1_ad TEXT, sto_birim1_katsayi REAL, sto_birim2_ad TEXT, sto_birim2_katsayi REAL, sto_birim3_ad TEXT, sto_birim3_katsayi REAL,
    sto_birim4_ad TEXT, sto_birim4_katsayi REAL, sto_perakende_vergi INTEGER, sto_toptan_vergi INTEGER, sto_anagrup_kod TEXT,
    sto_altgrup_kod TEXT, sto_marka_kodu TEXT, sto_reyon_kodu TEXT, sto_sektor_kodu TEXT, sto_renk_kodu TEXT, sto_beden_kodu TEXT,
    sto_detay_takip INTEGER, sto_bedenli_takip INTEGER, sto_renkDetayli INTEGER, sto_al_sip_birim INTEGER, sto_iptal INTEGER,
    sto_pasif_fl INTEGER, sto_create_date TEXT, sto_lastup_date TEXT, sto_yer_kod TEXT DEFAULT '',
    sto_uretici_kodu TEXT DEFAULT '', sto_kategori_kodu TEXT DEFAULT '', sto_mensei TEXT DEFAULT '',
    sto_siparis_gunleri TEXT DEFAULT '', sto_birim1_agirlik REAL DEFAULT 0, sto_birim1_en REAL DEFAULT 0,
    sto_birim1_boy REAL DEFAULT 0, sto_birim1_yukseklik REAL DEFAULT 0, sto_birim1_dara REAL DEFAULT 0,
    sto_birim2_agirlik REAL DEFAULT 0, sto_birim2_en REAL DEFAULT 0, sto_birim2_boy REAL DEFAULT 0,
    sto_birim2_yukseklik REAL DEFAULT 0, sto_birim2_dara REAL DEFAULT 0, sto_birim3_agirlik REAL DEFAULT 0,
    sto_birim3_en REAL DEFAULT 0, sto_birim3_boy REAL DEFAULT 0, sto_birim3_yukseklik REAL DEFAULT 0,
    sto_birim3_dara REAL DEFAULT 0, sto_birim4_agirlik REAL DEFAULT 0, sto_birim4_en REAL DEFAULT 0, sto_birim4_boy REAL DEFAULT 0,
    sto_birim4_yukseklik REAL DEFAULT 0, sto_birim4_dara REAL DEFAULT 0, sto_standartmaliyet REAL DEFAULT 0,
    sto_toptan_vergi_yeni INTEGER DEFAULT 0, sto_perakende_vergi_yeni INTEGER DEFAULT 0, sto_malkabul_dursun INTEGER DEFAULT 0,
    sto_satis_dursun INTEGER DEFAULT 0, sto_siparis_dursun INTEGER DEFAULT 0, sto_KasadaTaksitlenebilir_fl INTEGER DEFAULT 0,
    sto_webe_gonderilecek_fl INTEGER DEFAULT 0, sto_yerli_yabanci INTEGER DEFAULT 0, sto_tasfiyede INTEGER DEFAULT 0,
    sto_franchise_siparis_dursun INTEGER DEFAULT 0);
CREATE TABLE STOK_ANA_GRUPLARI (san_kod TEXT, san_isim TEXT);
CREATE TABLE STOK_ALT_GRUPLARI (sta_kod TEXT, sta_isim TEXT, sta_ana_grup_kod TEXT);
CREATE TABLE STOK_MARKALARI (mrk_kod TEXT, mrk_ismi TEXT);
CREATE TABLE STOK_REYONLARI (ryn_kod TEXT, ryn_ismi TEXT);
CREATE TABLE STOK_SEKTORLERI (sktr_kod TEXT, sktr_ismi TEXT);
CREATE TABLE STOK_KATEGORILERI (ktg_kod TEXT, ktg_isim TEXT);
CREATE TABLE STOK_URETICILERI (urt_kod TEXT, urt_ismi TEXT);
CREATE TABLE STOK_PAKET_TANIMLARI (pak_Guid BLOB, pak_kod TEXT, pak_stokkod TEXT, pak_aciklama TEXT, pak_ismi TEXT, pak_miktar REAL, pak_fiyat REAL,
    pak_satirno INTEGER, pak_vergidahilfl INTEGER, pak_master_tip INTEGER, pak_detay_tip INTEGER, pak_doviz_cins INTEGER, pak_ve_veya INTEGER);
CREATE TABLE STOK_ALIS_SARTLARI (sas_Guid BLOB, sas_stok_kod TEXT, sas_cari_kod TEXT, sas_depo_no INTEGER, sas_doviz_cinsi INTEGER,
    sas_basla_tarih TEXT, sas_bitis_tarih TEXT, sas_brut_fiyat REAL);
CREATE TABLE STOK_SERINO_HAREKETLERI (chh_Guid BLOB, chh_stok_kodu TEXT, chh_serino TEXT, chh_giris_depo INTEGER, chh_cikis_depo INTEGER, chh_tarih TEXT);
CREATE TABLE STOK_SATIS_FIYAT_LISTE_TANIMLARI (sfl_Guid BLOB, sfl_sirano INTEGER, sfl_aciklama TEXT, sfl_kdvdahil INTEGER);
CREATE TABLE STOK_SATIS_FIYAT_LISTELERI (sfiyat_Guid BLOB, sfiyat_stokkod TEXT, sfiyat_listesirano INTEGER, sfiyat_deposirano INTEGER,
    sfiyat_odemeplan INTEGER, sfiyat_birim_pntr INTEGER, sfiyat_fiyati REAL, sfiyat_doviz INTEGER, sfiyat_iskontokod TEXT, sfiyat_lastup_date TEXT);
CREATE TABLE BARKOD_TANIMLARI (bar_Guid BLOB, bar_kodu TEXT, bar_stokkodu TEXT, bar_birimpntr INTEGER, bar_barkodtipi INTEGER,
    bar_partikodu TEXT, bar_lotno INTEGER, bar_renkpntr INTEGER, bar_bedenpntr INTEGER);
CREATE TABLE DEPOLAR (dep_Guid BLOB, dep_no INTEGER, dep_adi TEXT, dep_tipi INTEGER, dep_firmano INTEGER, dep_subeno INTEGER);
CREATE TABLE STOK_HAREKETLERI_OZET (sho_RECno INTEGER, sho_StokKodu TEXT, sho_SrmMerkezi TEXT, sho_ProjeKodu TEXT,
    sho_GirisNormal REAL, sho_GirisIade REAL, sho_CikisNormal REAL, sho_CikisIade REAL, sho_firmano INTEGER, sho_subeno INTEGER,
    sho_Depo INTEGER, sho_MaliYil INTEGER, sho_Donem INTEGER, sho_HareketCins INTEGER, sho_GirisNormal_2 REAL DEFAULT 0,
    sho_GirisIade_2 REAL DEFAULT 0, sho_CikisNormal_2 REAL DEFAULT 0, sho_CikisIade_2 REAL DEFAULT 0,
    sho_Maliyet_Ana_Giris REAL DEFAULT 0, sho_Maliyet_Ana_GirisIade REAL DEFAULT 0, sho_Maliyet_Ana_Cikis REAL DEFAULT 0,
    sho_Maliyet_Ana_CikisIade REAL DEFAULT 0, sho_Maliyet_Alt_Giris REAL DEFAULT 0, sho_Maliyet_Alt_GirisIade REAL DEFAULT 0,
    sho_Maliyet_Alt_Cikis REAL DEFAULT 0, sho_Maliyet_Alt_CikisIade REAL DEFAULT 0, sho_Maliyet_Orj_Giris REAL DEFAULT 0,
    sho_Maliyet_Orj_GirisIade REAL DEFAULT 0, sho_Maliyet_Orj_Cikis REAL DEFAULT 0, sho_Maliyet_Orj_CikisIade REAL DEFAULT 0,
    sho_Belge_Ana_Giris REAL DEFAULT 0, sho_Belge_Ana_GirisIade REAL DEFAULT 0, sho_Belge_Ana_Cikis REAL DEFAULT 0,
    sho_Belge_Ana_CikisIade REAL DEFAULT 0, sho_Belge_Alt_Giris REAL DEFAULT 0, sho_Belge_Alt_GirisIade REAL DEFAULT 0,
    sho_Belge_Alt_Cikis REAL DEFAULT 0, sho_Belge_Alt_CikisIade REAL DEFAULT 0, sho_Belge_Orj_Giris REAL DEFAULT 0,
    sho_Belge_Orj_GirisIade REAL DEFAULT 0, sho_Belge_Orj_Cikis REAL DEFAULT 0, sho_Belge_Orj_CikisIade REAL DEFAULT 0);
CREATE TABLE SIPARISLER (sip_Guid BLOB, sip_RECno INTEGER, sip_firmano INTEGER, sip_subeno INTEGER, sip_tarih TEXT, sip_teslim_tarih TEXT, sip_tip INTEGER, sip_cins INTEGER,
    sip_evrakno_seri TEXT, sip_evrakno_sira INTEGER, sip_satirno INTEGER, sip_belgeno TEXT, sip_satici_kod TEXT, sip_musteri_kod TEXT,
    sip_stok_kod TEXT, sip_b_fiyat REAL, sip_miktar REAL, sip_birim_pntr INTEGER, sip_teslim_miktar REAL, sip_tutar REAL,
    sip_iskonto_1 REAL, sip_iskonto_2 REAL, sip_iskonto_3 REAL, sip_iskonto_4 REAL, sip_iskonto_5 REAL, sip_iskonto_6 REAL,
    sip_masraf_1 REAL, sip_vergi_pntr INTEGER, sip_vergi REAL, sip_aciklama TEXT, sip_aciklama2 TEXT, sip_depono INTEGER,
    sip_OnaylayanKulNo INTEGER, sip_kapat_fl INTEGER, sip_kapatmanedenkod TEXT, sip_doviz_cinsi INTEGER, sip_doviz_kuru REAL, sip_opno INTEGER, sip_projekodu TEXT,
    sip_stok_sormerk TEXT, sip_parti_kodu TEXT, sip_lot_no INTEGER, sip_Exp_Imp_Kodu TEXT, sip_teslimturu TEXT);
CREATE TABLE KASALAR (kas_Guid BLOB, kas_kod TEXT, kas_isim TEXT, kas_tip INTEGER, kas_doviz_cinsi INTEGER, kas_firma_no INTEGER);
CREATE TABLE BANKALAR (ban_Guid BLOB, ban_kod TEXT, ban_ismi TEXT, ban_sube TEXT, ban_doviz_cinsi INTEGER, ban_hesapno TEXT, ban_firma_no INTEGER);
CREATE TABLE SIPARISLER_OZET (so_RECno INTEGER, so_Kodu TEXT, so_SrmMerkezi TEXT, so_ProjeKodu TEXT, so_TalepMiktar REAL,
    so_TalepKarsilanan REAL, so_TalepKapanan REAL, so_TeminMiktar REAL, so_TeminKarsilanan REAL, so_TeminKapanan REAL, so_firmano INTEGER,
    so_subeno INTEGER, so_Tipi INTEGER, so_Depo INTEGER, so_MaliYil INTEGER, so_Donem INTEGER, so_HareketCins INTEGER);
CREATE TABLE ODEME_EMIRLERI (sck_Guid BLOB, sck_sahip_cari_kodu TEXT, sck_tip INTEGER, sck_imza INTEGER, sck_vade TEXT, sck_tutar REAL, sck_odenen REAL);
CREATE TABLE IHRACAT_DOSYALARI (ihr_kodu TEXT, ihr_ismi TEXT, ihr_Satici TEXT);
CREATE TABLE ITHALAT_DOSYALARI (ith_kodu TEXT, ith_ismi TEXT);
CREATE TABLE STOK_HAREKETLERI (sth_Guid BLOB, sth_RECno INTEGER, sth_firmano INTEGER, sth_subeno INTEGER, sth_tarih TEXT, sth_evraktip INTEGER,
    sth_cins INTEGER, sth_normal_iade INTEGER, sth_tip INTEGER, sth_evrakno_seri TEXT, sth_evrakno_sira INTEGER, sth_satirno INTEGER,
    sth_belge_no TEXT, sth_stok_kod TEXT, sth_cari_kodu TEXT, sth_miktar REAL, sth_miktar2 REAL, sth_birim_pntr INTEGER, sth_tutar REAL,
    sth_iskonto1 REAL, sth_iskonto2 REAL, sth_iskonto3 REAL, sth_iskonto4 REAL, sth_iskonto5 REAL, sth_iskonto6 REAL,
    sth_isk_mas1 INTEGER, sth_isk_mas2 INTEGER, sth_isk_mas3 INTEGER, sth_isk_mas4 INTEGER, sth_isk_mas5 INTEGER, sth_isk_mas6 INTEGER,
    sth_masraf1 REAL, sth_masraf2 REAL, sth_masraf3 REAL, sth_masraf4 REAL, sth_vergi_pntr INTEGER, sth_vergi REAL, sth_masraf_vergi REAL,
    sth_otv_vergi REAL, sth_otvtutari REAL, sth_oiv_vergi REAL, sth_oivtutari REAL, sth_aciklama TEXT, sth_giris_depo_no INTEGER,
    sth_cikis_depo_no INTEGER, sth_nakliye_durumu INTEGER, sth_har_doviz_cinsi INTEGER, sth_har_doviz_kuru REAL, sth_parti_kodu TEXT,
    sth_lot_no INTEGER, sth_proje_kodu TEXT, sth_stok_srm_merkezi TEXT, sth_isemri_gider_kodu TEXT, sth_sip_uid BLOB, sth_fat_uid BLOB,
    sth_fat_recid_recno INTEGER);
CREATE TABLE DEPOLAR_ARASI_SIPARISLER (ssip_Guid BLOB, ssip_RECno INTEGER, ssip_firmano INTEGER, ssip_subeno INTEGER, ssip_tarih TEXT,
    ssip_teslim_tarih TEXT, ssip_evrakno_seri TEXT, ssip_evrakno_sira INTEGER, ssip_satirno INTEGER, ssip_belgeno TEXT, ssip_stok_kod TEXT,
    ssip_miktar REAL, ssip_teslim_miktar REAL, ssip_b_fiyat REAL, ssip_tutar REAL, ssip_birim_pntr INTEGER, ssip_aciklama TEXT,
    ssip_girdepo INTEGER, ssip_cikdepo INTEGER, ssip_kapat_fl INTEGER);
CREATE TABLE IADE_TALEPLERI (itlp_Guid BLOB, itlp_RECno INTEGER, itlp_firmano INTEGER, itlp_subeno INTEGER, itlp_tarihi TEXT,
    itlp_teslim_tarihi TEXT, itlp_tip INTEGER, itlp_evrak_seri TEXT, itlp_evrak_sira INTEGER, itlp_satir_no INTEGER, itlp_cari_kodu TEXT,
    itlp_satici_Kodu TEXT, itlp_stok_kodu TEXT, itlp_miktari REAL, itlp_teslim_miktari REAL, itlp_birim_fiyat REAL, itlp_tutar REAL,
    itlp_iskonto_1 REAL, itlp_iskonto_2 REAL, itlp_iskonto_3 REAL, itlp_iskonto_4 REAL, itlp_iskonto_5 REAL, itlp_iskonto_6 REAL,
    itlp_doviz_cinsi INTEGER, itlp_doviz_kuru REAL, itlp_depo_no INTEGER, itlp_fiyat_listeno INTEGER, itlp_opno INTEGER, itlp_projekodu TEXT,
    itlp_sor_merk_kodu TEXT, itlp_aciklama TEXT, itlp_parti_kodu TEXT, itlp_lot_no INTEGER);
CREATE TABLE FIRMALAR (fir_sirano INTEGER, fir_unvan TEXT);
CREATE TABLE SUBELER (Sube_no INTEGER, Sube_adi TEXT);
CREATE TABLE ODEME_PLANLARI (odp_no INTEGER, odp_adi TEXT);
CREATE TABLE TESLIM_TURLERI (tslt_kod TEXT, tslt_ismi TEXT);
CREATE TABLE PROJELER (pro_kodu TEXT, pro_adi TEXT, pro_musterikodu TEXT);
CREATE TABLE SORUMLULUK_MERKEZLERI (som_kod TEXT, som_isim TEXT);
CREATE TABLE HIZMET_HESAPLARI (hiz_kod TEXT, hiz_isim TEXT, hiz_tip INTEGER, hiz_sinif_kodu TEXT, hiz_grup_kodu TEXT);
CREATE TABLE TCMB_BANKA_SUBELERI (tcmb_banka_kodu TEXT, tcmb_banka_adi TEXT, tcmb_il_kodu TEXT, tcmb_il_adi TEXT, tcmb_sube_kodu TEXT, tcmb_sube_adi TEXT);
CREATE TABLE KUR_ISIMLERI (Kur_No INTEGER, Kur_adi TEXT, Kur_sembol TEXT);
CREATE TABLE DOVIZ_KURLARI (dov_no INTEGER, dov_tarih TEXT, dov_fiyat1 REAL, dov_fiyat2 REAL, dov_fiyat3 REAL, dov_fiyat4 REAL);
CREATE TABLE KAPAMA_NEDENLERI_TANIMLARI (Kpm_Guid BLOB, Kpm_kod TEXT, Kpm_ismi TEXT, Kpm_aciklama TEXT);
CREATE TABLE _FENVELIA_PARAMETRELER (ID BLOB, ParametreProgram TEXT, ParametreUser TEXT, ParametreAnaGrubu TEXT, ParametreAltGrubu TEXT,
    ParametreAdi TEXT, ParametreDegeri TEXT, ParametreID INTEGER);
