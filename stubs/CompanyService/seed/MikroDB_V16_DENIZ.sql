-- Mikro data of the company's current database.
INSERT INTO CARI_PERSONEL_TANIMLARI VALUES (randomblob(16), 'P01', 'Ahmet', 'Yılmaz', 0, 'IST'), (randomblob(16), 'P02', 'Elif', 'Kaya', 0, 'IZM');
INSERT INTO CARI_HESAP_GRUPLARI VALUES ('MARKET', 'Marketler'), ('BAKKAL', 'Bakkallar'), ('TOPTAN', 'Toptancılar');
INSERT INTO CARI_HESAP_BOLGELERI VALUES ('IST', 'İstanbul'), ('IZM', 'İzmir');

INSERT INTO CARI_HESAPLAR (cari_Guid, cari_kod, cari_unvan1, cari_unvan2, cari_doviz_cinsi, cari_doviz_cinsi1, cari_doviz_cinsi2,
    cari_vdaire_adi, cari_vdaire_no, cari_VergiKimlikNo, cari_temsilci_kodu, cari_grup_kodu, cari_bolge_kodu, cari_sektor_kodu,
    cari_satis_fk, cari_satis_isk_kod, cari_odemeplan_no, cari_CepTel, cari_EMail, cari_wwwadresi, cari_Ana_cari_kodu,
    cari_hareket_tipi, cari_baglanti_tipi, cari_iptal, cari_cari_tipi, cari_efatura_fl, cari_eirsaliye_fl, cari_kilitli, cari_sevk_adres_no,
    cari_VarsayilanGirisDepo, cari_VarsayilanCikisDepo, cari_vade_fark_yuz2, cari_hal_kom_yuzdesi, cari_pos_ongpesyuzde, cari_sifre,
    cari_yazboz_tahtasi, cari_create_date, cari_lastup_date) VALUES
 (randomblob(16), '120.01.001', 'Güneş Market', 'Ltd. Şti.', 0, 1, 2, 'Kadıköy', '4120011111', '', 'P01', 'MARKET', 'IST', 'GIDA',
    1, '', 0, '05321110001', 'gunes@example.com', '', '', 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0, 0, '', '', '2025-01-10 09:00:00', '2025-06-01 10:00:00'),
 (randomblob(16), '120.01.002', 'Yıldız Bakkaliyesi', '', 0, 1, 2, 'Üsküdar', '4120022222', '', 'P01', 'BAKKAL', 'IST', 'GIDA',
    1, '', 0, '05321110002', 'yildiz@example.com', '', '', 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0, 0, '', '', '2025-02-11 09:00:00', '2025-06-02 10:00:00'),
 (randomblob(16), '120.02.001', 'Ege Toptan Gıda', 'A.Ş.', 0, 1, 2, 'Konak', '4120033333', '', 'P02', 'TOPTAN', 'IZM', 'GIDA',
    2, '', 0, '05321110003', 'ege@example.com', '', '', 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0, 0, '', '', '2025-03-12 09:00:00', '2025-06-03 10:00:00');

INSERT INTO CARI_HESAP_ADRESLERI VALUES
 (randomblob(16), '120.01.001', 1, 'Bağdat Cd.', 'Çınar Sk. No 5', 'Kadıköy', 'İstanbul', '34710', 'Türkiye', '216', '3301001', '', '', 40.9780, 29.0580, 'Sabah teslim', '90', 'P01', 1, 1),
 (randomblob(16), '120.01.001', 2, 'Moda Cd.', 'No 12', 'Kadıköy', 'İstanbul', '34710', 'Türkiye', '216', '3301002', '', '', 40.9830, 29.0250, '', '90', 'P01', 1, 1),
 (randomblob(16), '120.01.002', 1, 'Hakimiyeti Milliye Cd.', 'No 40', 'Üsküdar', 'İstanbul', '34672', 'Türkiye', '216', '3402001', '', '', 41.0250, 29.0150, '', '90', 'P01', 1, 1),
 (randomblob(16), '120.02.001', 1, 'Gazi Blv.', 'No 101', 'Konak', 'İzmir', '35210', 'Türkiye', '232', '4403001', '', '', 38.4190, 27.1290, '', '90', 'P01', 1, 1);

INSERT INTO STOKLAR (sto_Guid, sto_kod, sto_isim, sto_kisa_ismi, sto_yabanci_isim, sto_birim1_ad, sto_birim1_katsayi, sto_birim2_ad,
    sto_birim2_katsayi, sto_birim3_ad, sto_birim3_katsayi, sto_birim4_ad, sto_birim4_katsayi, sto_perakende_vergi, sto_toptan_vergi,
    sto_anagrup_kod, sto_altgrup_kod, sto_marka_kodu, sto_reyon_kodu, sto_sektor_kodu, sto_renk_kodu, sto_beden_kodu, sto_detay_takip,
    sto_bedenli_takip, sto_renkDetayli, sto_al_sip_birim, sto_iptal, sto_pasif_fl, sto_create_date, sto_lastup_date) VALUES
 (randomblob(16), 'ST001', 'Ayçiçek Yağı 5 L', 'Yağ 5L', '', 'ADET', 1, 'KOLİ', -4, '', 0, '', 0, 2, 2, 'YAG', '', 'ALTIN', 'R1', 'GIDA',
    '', '', 0, 0, 0, 1, 0, 0, '2025-01-05 08:00:00', '2025-06-01 08:00:00'),
 (randomblob(16), 'ST002', 'Baldo Pirinç 1 kg', 'Pirinç 1kg', '', 'ADET', 1, 'KOLİ', -10, '', 0, '', 0, 1, 1, 'BAKLIYAT', '', 'ANADOLU', 'R2', 'GIDA',
    '', '', 0, 0, 0, 1, 0, 0, '2025-01-05 08:00:00', '2025-06-01 08:00:00'),
 (randomblob(16), 'ST003', 'Çay 1 kg', 'Çay 1kg', '', 'ADET', 1, 'KOLİ', -12, '', 0, '', 0, 2, 2, 'ICECEK', '', 'RIZE', 'R3', 'GIDA',
    '', '', 0, 0, 0, 1, 0, 0, '2025-01-05 08:00:00', '2025-06-01 08:00:00');

INSERT INTO STOK_ANA_GRUPLARI VALUES ('YAG', 'Yağlar'), ('BAKLIYAT', 'Bakliyat'), ('ICECEK', 'İçecekler');
INSERT INTO STOK_MARKALARI VALUES ('ALTIN', 'Altın'), ('ANADOLU', 'Anadolu'), ('RIZE', 'Rize');
INSERT INTO STOK_REYONLARI VALUES ('R1', 'Reyon 1'), ('R2', 'Reyon 2'), ('R3', 'Reyon 3');
INSERT INTO STOK_SEKTORLERI VALUES ('GIDA', 'Gıda');
INSERT INTO STOK_SATIS_FIYAT_LISTE_TANIMLARI VALUES (randomblob(16), 1, 'Perakende', 1), (randomblob(16), 2, 'Toptan', 0);
INSERT INTO STOK_SATIS_FIYAT_LISTELERI (sfiyat_Guid, sfiyat_stokkod, sfiyat_listesirano, sfiyat_deposirano, sfiyat_odemeplan,
    sfiyat_birim_pntr, sfiyat_fiyati, sfiyat_doviz, sfiyat_iskontokod) VALUES
 (randomblob(16), 'ST001', 1, 0, 0, 1, 289.90, 0, ''), (randomblob(16), 'ST001', 2, 0, 0, 1, 245.00, 0, ''),
 (randomblob(16), 'ST002', 1, 0, 0, 1, 64.50, 0, ''),  (randomblob(16), 'ST002', 2, 0, 0, 1, 55.00, 0, ''),
 (randomblob(16), 'ST003', 1, 0, 0, 1, 210.00, 0, ''), (randomblob(16), 'ST003', 2, 0, 0, 1, 180.00, 0, '');
INSERT INTO BARKOD_TANIMLARI VALUES
 (randomblob(16), '8690000000011', 'ST001', 1, 0, '', 0, 0, 0), (randomblob(16), '8690000000028', 'ST002', 1, 0, '', 0, 0, 0),
 (randomblob(16), '8690000000035', 'ST003', 1, 0, '', 0, 0, 0), (randomblob(16), '8690000000042', 'ST003', 2, 0, '', 0, 0, 0);
INSERT INTO DEPOLAR VALUES (randomblob(16), 1, 'Merkez Depo', 0, 0, 0), (randomblob(16), 2, 'Araç Depo', 0, 0, 0);
INSERT INTO STOK_HAREKETLERI_OZET (sho_RECno, sho_StokKodu, sho_SrmMerkezi, sho_ProjeKodu, sho_GirisNormal, sho_GirisIade,
    sho_CikisNormal, sho_CikisIade, sho_firmano, sho_subeno, sho_Depo, sho_MaliYil, sho_Donem, sho_HareketCins) VALUES
 (1, 'ST001', '', '', 120, 0, 35, 0, 0, 0, 1, 2025, 6, 0), (2, 'ST001', '', '', 20, 0, 4, 0, 0, 0, 2, 2025, 6, 0),
 (3, 'ST002', '', '', 300, 0, 80, 0, 0, 0, 1, 2025, 6, 0), (4, 'ST003', '', '', 60, 0, 12, 0, 0, 0, 1, 2025, 6, 0),
 (5, 'ST003', '', '', 10, 0, 0, 0, 0, 0, 2, 2025, 6, 0);

-- Open orders: 0 = received order (sip_tip), not closed, not approved.
INSERT INTO SIPARISLER (sip_Guid, sip_RECno, sip_firmano, sip_subeno, sip_tarih, sip_teslim_tarih, sip_tip, sip_cins, sip_evrakno_seri, sip_evrakno_sira, sip_satirno,
    sip_belgeno, sip_satici_kod, sip_musteri_kod, sip_stok_kod, sip_b_fiyat, sip_miktar, sip_birim_pntr, sip_teslim_miktar, sip_tutar,
    sip_iskonto_1, sip_iskonto_2, sip_iskonto_3, sip_iskonto_4, sip_iskonto_5, sip_iskonto_6, sip_masraf_1, sip_vergi_pntr, sip_vergi,
    sip_aciklama, sip_aciklama2, sip_depono, sip_OnaylayanKulNo, sip_kapat_fl, sip_kapatmanedenkod, sip_doviz_cinsi, sip_doviz_kuru, sip_opno, sip_projekodu,
    sip_stok_sormerk, sip_parti_kodu, sip_lot_no, sip_Exp_Imp_Kodu, sip_teslimturu) VALUES
 (randomblob(16), 1, 0, 0, '2025-06-10 00:00:00', '2025-06-12 00:00:00', 0, 0, 'A', 101, 0, '', 'P01', '120.01.001', 'ST001', 245.00, 10, 1, 0, 2450.00,
    0, 0, 0, 0, 0, 0, 0, 2, 245.00, '', '', 1, 0, 0, '', 0, 1, 0, '', '', '', 0, '', ''),
 (randomblob(16), 2, 0, 0, '2025-06-10 00:00:00', '2025-06-12 00:00:00', 0, 0, 'A', 101, 1, '', 'P01', '120.01.001', 'ST002', 55.00, 20, 1, 5, 1100.00,
    50, 0, 0, 0, 0, 0, 0, 1, 10.50, '', '', 1, 0, 0, '', 0, 1, 0, '', '', '', 0, '', ''),
 (randomblob(16), 3, 0, 0, '2025-06-11 00:00:00', '2025-06-13 00:00:00', 0, 0, 'A', 102, 0, '', 'P01', '120.01.002', 'ST003', 180.00, 5, 1, 0, 900.00,
    0, 0, 0, 0, 0, 0, 0, 2, 90.00, '', '', 1, 0, 0, '', 0, 1, 0, '', '', '', 0, '', '');

-- Order totals per stock (so_Tipi 0 = received): asked, delivered, closed.
INSERT INTO SIPARISLER_OZET VALUES (1, 'ST001', '', '', 10, 0, 0, 0, 0, 0, 0, 0, 0, 1, 2025, 6, 0), (2, 'ST002', '', '', 20, 5, 0, 0, 0, 0, 0, 0, 0, 1, 2025, 6, 0),
 (3, 'ST003', '', '', 5, 0, 0, 0, 0, 0, 0, 0, 0, 1, 2025, 6, 0);

INSERT INTO KASALAR VALUES (randomblob(16), '100.01', 'Merkez Kasa TL', 0, 0, 0), (randomblob(16), '100.02', 'Döviz Kasa USD', 0, 1, 0);
INSERT INTO BANKALAR VALUES (randomblob(16), '102.01', 'Ziraat Bankası', 'Kadıköy', 0, 'TR000000000000000000000001', 0);
-- A sales invoice's stock lines (belongs to cha F-502) and a transfer in transit from the vehicle warehouse (2) to the main one (1).
INSERT INTO STOK_HAREKETLERI (sth_Guid, sth_RECno, sth_firmano, sth_subeno, sth_tarih, sth_evraktip, sth_cins, sth_normal_iade, sth_tip,
    sth_evrakno_seri, sth_evrakno_sira, sth_satirno, sth_belge_no, sth_stok_kod, sth_cari_kodu, sth_miktar, sth_miktar2, sth_birim_pntr,
    sth_tutar, sth_iskonto1, sth_iskonto2, sth_iskonto3, sth_iskonto4, sth_iskonto5, sth_iskonto6, sth_vergi_pntr, sth_vergi, sth_aciklama,
    sth_giris_depo_no, sth_cikis_depo_no, sth_nakliye_durumu, sth_har_doviz_cinsi, sth_har_doviz_kuru, sth_parti_kodu, sth_lot_no,
    sth_fat_uid, sth_fat_recid_recno) VALUES
 (randomblob(16), 1, 0, 0, '2025-06-01 00:00:00', 4, 0, 0, 1, 'F', 502, 0, '', 'ST001', '120.01.001', 5, 0, 1, 1250.00, 0, 0, 0, 0, 0, 0,
    2, 250.00, '', 0, 1, 0, 0, 1, '', 0, X'5F0E2C7A9B3D4E1F8A6B7C8D9E0F1A2B', 3),
 (randomblob(16), 2, 0, 0, '2025-06-09 00:00:00', 17, 0, 0, 2, 'N', 7, 0, '', 'ST003', '', 4, 0, 1, 0, 0, 0, 0, 0, 0, 0,
    2, 0, 'Araçtan merkeze', 1, 2, 0, 0, 1, '', 0, NULL, 0);
INSERT INTO DEPOLAR_ARASI_SIPARISLER VALUES
 (randomblob(16), 1, 0, 0, '2025-06-08 00:00:00', '2025-06-09 00:00:00', 'D', 12, 0, '', 'ST002', 40, 0, 55.00, 2200.00, 1, '', 2, 1, 0);
INSERT INTO IADE_TALEPLERI (itlp_Guid, itlp_RECno, itlp_firmano, itlp_subeno, itlp_tarihi, itlp_teslim_tarihi, itlp_tip, itlp_evrak_seri,
    itlp_evrak_sira, itlp_satir_no, itlp_cari_kodu, itlp_satici_Kodu, itlp_stok_kodu, itlp_miktari, itlp_teslim_miktari, itlp_birim_fiyat,
    itlp_tutar, itlp_doviz_cinsi, itlp_doviz_kuru, itlp_depo_no, itlp_aciklama) VALUES
 (randomblob(16), 1, 0, 0, '2025-06-05 00:00:00', '2025-06-07 00:00:00', 0, 'I', 3, 0, '120.01.001', 'P01', 'ST002', 2, 0, 55.00, 110.00, 0, 1, 1, 'Yırtık paket');
INSERT INTO FIRMALAR VALUES (0, 'Deniz Gıda Dağıtım A.Ş.');
INSERT INTO SUBELER VALUES (0, 'Merkez');
INSERT INTO ODEME_PLANLARI VALUES (1, '30 gün'), (2, '60 gün');
INSERT INTO TESLIM_TURLERI VALUES ('ARAC', 'Araçla teslim'), ('KARGO', 'Kargo');
INSERT INTO PROJELER VALUES ('PRJ1', 'Yaz kampanyası', '');
INSERT INTO SORUMLULUK_MERKEZLERI VALUES ('SM1', 'İstanbul bölge');
INSERT INTO KUR_ISIMLERI VALUES (0, 'Türk Lirası', 'TL'), (1, 'Amerikan Doları', 'USD'), (2, 'Euro', 'EUR');
INSERT INTO DOVIZ_KURLARI VALUES (1, '2025-06-10 00:00:00', 39.10, 39.25, 39.10, 39.25), (2, '2025-06-10 00:00:00', 44.60, 44.80, 44.60, 44.80);
INSERT INTO KAPAMA_NEDENLERI_TANIMLARI VALUES (randomblob(16), 'K01', 'Stok yok', ''), (randomblob(16), 'K02', 'Müşteri vazgeçti', '');

-- Customer movements: cha_tip 0 = debit, 1 = credit; cha_evrak_tip 63 = sales invoice, 1 = collection.
INSERT INTO CARI_HESAP_HAREKETLERI VALUES
 (randomblob(16), 1, 1, '2025-05-02 00:00:00', 'F', 501, '', 63, 6, 0, 0, 0, '120.01.001', 0, 0, 0, '', '', '2025-06-02 00:00:00', 'Satış faturası',
    '', '', '', 5000.00, 0, 1, '', 0, 0),
 (randomblob(16), 2, 2, '2025-05-20 00:00:00', 'T', 77, '', 1, 0, 1, 0, 0, '120.01.001', 0, 0, 0, '100.01', '', '2025-05-20 00:00:00', 'Nakit tahsilat',
    '', '', '', 2000.00, 0, 1, '', 0, 0),
 (X'5F0E2C7A9B3D4E1F8A6B7C8D9E0F1A2B', 3, 3, '2025-06-01 00:00:00', 'F', 502, '', 63, 6, 0, 0, 0, '120.01.001', 0, 0, 0, '', '', '2025-07-01 00:00:00', 'Satış faturası',
    '', '', '', 1250.00, 0, 1, '', 0, 0),
 (randomblob(16), 4, 4, '2025-05-15 00:00:00', 'F', 503, '', 63, 6, 0, 0, 0, '120.01.002', 0, 0, 0, '', '', '2025-06-15 00:00:00', 'Satış faturası',
    '', '', '', 800.00, 0, 1, '', 0, 0),
 (randomblob(16), 5, 5, '2025-05-20 00:00:00', 'T', 77, '', 1, 0, 0, 0, 4, '100.01', 0, 0, 0, '120.01.001', '', '2025-05-20 00:00:00', 'Güneş Market tahsilatı',
    '', '', '', 2000.00, 0, 1, '', 0, 0),
 (randomblob(16), 6, 6, '2025-05-21 00:00:00', 'B', 12, '', 33, 0, 0, 0, 2, '102.01', 0, 0, 4, '100.01', '', '2025-05-21 00:00:00', 'Kasadan bankaya',
    '', '', '', 1500.00, 0, 1, '', 0, 0),
 (randomblob(16), 7, 7, '2025-05-21 00:00:00', 'B', 12, '', 33, 0, 1, 0, 4, '100.01', 0, 0, 2, '102.01', '', '2025-05-21 00:00:00', 'Kasadan bankaya',
    '', '', '', 1500.00, 0, 1, '', 0, 0);

INSERT INTO CARI_HESAP_HAREKETLERI_OZET VALUES
 (1, '120.01.001', '', '', 6250.00, 2000.00, 0, 0, 6250.00, 2000.00, 0, 0, 0, 0, 2025, 6, 0),
 (2, '120.01.002', '', '', 800.00, 0, 0, 0, 800.00, 0, 0, 0, 0, 0, 2025, 5, 0),
 (3, '100.01', '', '', 2000.00, 1500.00, 0, 0, 2000.00, 1500.00, 0, 0, 4, 0, 2025, 5, 0),
 (4, '102.01', '', '', 1500.00, 0, 0, 0, 1500.00, 0, 0, 0, 2, 0, 2025, 5, 0);
INSERT INTO CARI_HESAP_YETKILILERI VALUES (randomblob(16), '120.01.001', 1, 'Mehmet', 'Güneş', 'Satın alma', 'Bey', '05321110099', 'mehmet@example.com');
INSERT INTO CARI_HESAP_TEMINATLARI VALUES (randomblob(16), '120.02.001', 0, 0, 10000.00);
INSERT INTO HIZMET_HESAPLARI VALUES ('770.01', 'Genel yönetim giderleri', 0, '', '');
INSERT INTO TCMB_BANKA_SUBELERI VALUES ('0010', 'Ziraat Bankası', '34', 'İstanbul', '0123', 'Kadıköy');

-- Mobile user parameters (program "akilli"), read by the app after login.
INSERT INTO _FENVELIA_PARAMETRELER VALUES
 (randomblob(16), 'akilli', 'plasiyer', '', '', 'V3Kullanabilir', '1', 0),
 (randomblob(16), 'akilli', 'plasiyer', '', '', 'CariPersonelKodu', 'P01', 0),
 (randomblob(16), 'akilli', 'plasiyer', '', '', 'Vergi0KisaAdi', 'KDV0', 0),
 (randomblob(16), 'akilli', 'plasiyer', '', '', 'Vergi0UzunAdi', 'KDV %0', 0),
 (randomblob(16), 'akilli', 'plasiyer', '', '', 'Vergi0Yuzde', '0', 0),
 (randomblob(16), 'akilli', 'plasiyer', '', '', 'Vergi1KisaAdi', 'KDV1', 0),
 (randomblob(16), 'akilli', 'plasiyer', '', '', 'Vergi1UzunAdi', 'KDV %1', 0),
 (randomblob(16), 'akilli', 'plasiyer', '', '', 'Vergi1Yuzde', '1', 0),
 (randomblob(16), 'akilli', 'plasiyer', '', '', 'Vergi2KisaAdi', 'KDV10', 0),
 (randomblob(16), 'akilli', 'plasiyer', '', '', 'Vergi2UzunAdi', 'KDV %10', 0),
 (randomblob(16), 'akilli', 'plasiyer', '', '', 'Vergi2Yuzde', '10', 0),
 (randomblob(16), 'akilli', 'plasiyer', '', '', 'Vergi3KisaAdi', 'KDV20', 0),
 (randomblob(16), 'akilli', 'plasiyer', '', '', 'Vergi3UzunAdi', 'KDV %20', 0),
 (randomblob(16), 'akilli', 'plasiyer', '', '', 'Vergi3Yuzde', '20', 0),
 (randomblob(16), 'akilli', 'yonetici', '', '', 'V3Kullanabilir', '1', 0),
 (randomblob(16), 'akilli', 'yonetici', '', '', 'CariPersonelKodu', 'P02', 0);
