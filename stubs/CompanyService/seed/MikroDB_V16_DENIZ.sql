-- Mikro data of the company's current database.
INSERT INTO CARI_PERSONEL_TANIMLARI VALUES (randomblob(16), 'P01', 'Ahmet', 'Yılmaz', 0), (randomblob(16), 'P02', 'Elif', 'Kaya', 0);

INSERT INTO CARI_HESAPLAR (cari_Guid, cari_kod, cari_unvan1, cari_unvan2, cari_doviz_cinsi, cari_doviz_cinsi1, cari_doviz_cinsi2,
    cari_vdaire_adi, cari_vdaire_no, cari_VergiKimlikNo, cari_temsilci_kodu, cari_grup_kodu, cari_bolge_kodu, cari_sektor_kodu,
    cari_satis_fk, cari_satis_isk_kod, cari_odemeplan_no, cari_CepTel, cari_EMail, cari_wwwadresi, cari_Ana_cari_kodu,
    cari_hareket_tipi, cari_baglanti_tipi, cari_iptal, cari_create_date, cari_lastup_date) VALUES
 (randomblob(16), '120.01.001', 'Güneş Market', 'Ltd. Şti.', 0, 1, 2, 'Kadıköy', '4120011111', '', 'P01', 'MARKET', 'IST', 'GIDA',
    1, '', 0, '05321110001', 'gunes@example.com', '', '', 0, 0, 0, '2025-01-10 09:00:00', '2025-06-01 10:00:00'),
 (randomblob(16), '120.01.002', 'Yıldız Bakkaliyesi', '', 0, 1, 2, 'Üsküdar', '4120022222', '', 'P01', 'BAKKAL', 'IST', 'GIDA',
    1, '', 0, '05321110002', 'yildiz@example.com', '', '', 0, 0, 0, '2025-02-11 09:00:00', '2025-06-02 10:00:00'),
 (randomblob(16), '120.02.001', 'Ege Toptan Gıda', 'A.Ş.', 0, 1, 2, 'Konak', '4120033333', '', 'P02', 'TOPTAN', 'IZM', 'GIDA',
    2, '', 0, '05321110003', 'ege@example.com', '', '', 0, 0, 0, '2025-03-12 09:00:00', '2025-06-03 10:00:00');

INSERT INTO CARI_HESAP_ADRESLERI VALUES
 (randomblob(16), '120.01.001', 1, 'Bağdat Cd.', 'Çınar Sk. No 5', 'Kadıköy', 'İstanbul', '34710', 'Türkiye', '216', '3301001', '', '', 40.9780, 29.0580, 'Sabah teslim'),
 (randomblob(16), '120.01.001', 2, 'Moda Cd.', 'No 12', 'Kadıköy', 'İstanbul', '34710', 'Türkiye', '216', '3301002', '', '', 40.9830, 29.0250, ''),
 (randomblob(16), '120.01.002', 1, 'Hakimiyeti Milliye Cd.', 'No 40', 'Üsküdar', 'İstanbul', '34672', 'Türkiye', '216', '3402001', '', '', 41.0250, 29.0150, ''),
 (randomblob(16), '120.02.001', 1, 'Gazi Blv.', 'No 101', 'Konak', 'İzmir', '35210', 'Türkiye', '232', '4403001', '', '', 38.4190, 27.1290, '');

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

INSERT INTO STOK_SATIS_FIYAT_LISTE_TANIMLARI VALUES (randomblob(16), 1, 'Perakende', 1), (randomblob(16), 2, 'Toptan', 0);
INSERT INTO STOK_SATIS_FIYAT_LISTELERI VALUES
 (randomblob(16), 'ST001', 1, 0, 0, 1, 289.90, 0, ''), (randomblob(16), 'ST001', 2, 0, 0, 1, 245.00, 0, ''),
 (randomblob(16), 'ST002', 1, 0, 0, 1, 64.50, 0, ''),  (randomblob(16), 'ST002', 2, 0, 0, 1, 55.00, 0, ''),
 (randomblob(16), 'ST003', 1, 0, 0, 1, 210.00, 0, ''), (randomblob(16), 'ST003', 2, 0, 0, 1, 180.00, 0, '');
INSERT INTO BARKOD_TANIMLARI VALUES
 (randomblob(16), '8690000000011', 'ST001', 1, 0, '', 0, 0, 0), (randomblob(16), '8690000000028', 'ST002', 1, 0, '', 0, 0, 0),
 (randomblob(16), '8690000000035', 'ST003', 1, 0, '', 0, 0, 0), (randomblob(16), '8690000000042', 'ST003', 2, 0, '', 0, 0, 0);
INSERT INTO DEPOLAR VALUES (randomblob(16), 1, 'Merkez Depo', 0), (randomblob(16), 2, 'Araç Depo', 0);
INSERT INTO STOK_HAREKETLERI_OZET VALUES
 (1, 'ST001', '', '', 120, 0, 35, 0, 0, 0, 1, 2025, 6, 0), (2, 'ST001', '', '', 20, 0, 4, 0, 0, 0, 2, 2025, 6, 0),
 (3, 'ST002', '', '', 300, 0, 80, 0, 0, 0, 1, 2025, 6, 0), (4, 'ST003', '', '', 60, 0, 12, 0, 0, 0, 1, 2025, 6, 0),
 (5, 'ST003', '', '', 10, 0, 0, 0, 0, 0, 2, 2025, 6, 0);

-- Open orders: 0 = received order (sip_tip), not closed, not approved.
INSERT INTO SIPARISLER (sip_Guid, sip_RECno, sip_tarih, sip_teslim_tarih, sip_tip, sip_cins, sip_evrakno_seri, sip_evrakno_sira, sip_satirno,
    sip_belgeno, sip_satici_kod, sip_musteri_kod, sip_stok_kod, sip_b_fiyat, sip_miktar, sip_birim_pntr, sip_teslim_miktar, sip_tutar,
    sip_iskonto_1, sip_iskonto_2, sip_iskonto_3, sip_iskonto_4, sip_iskonto_5, sip_iskonto_6, sip_masraf_1, sip_vergi_pntr, sip_vergi,
    sip_aciklama, sip_aciklama2, sip_depono, sip_OnaylayanKulNo, sip_kapat_fl, sip_kapatmanedenkod, sip_doviz_cinsi, sip_projekodu,
    sip_stok_sormerk, sip_teslimturu) VALUES
 (randomblob(16), 1, '2025-06-10 00:00:00', '2025-06-12 00:00:00', 0, 0, 'A', 101, 0, '', 'P01', '120.01.001', 'ST001', 245.00, 10, 1, 0, 2450.00,
    0, 0, 0, 0, 0, 0, 0, 2, 245.00, '', '', 1, 0, 0, '', 0, '', '', ''),
 (randomblob(16), 2, '2025-06-10 00:00:00', '2025-06-12 00:00:00', 0, 0, 'A', 101, 1, '', 'P01', '120.01.001', 'ST002', 55.00, 20, 1, 5, 1100.00,
    50, 0, 0, 0, 0, 0, 0, 1, 10.50, '', '', 1, 0, 0, '', 0, '', '', ''),
 (randomblob(16), 3, '2025-06-11 00:00:00', '2025-06-13 00:00:00', 0, 0, 'A', 102, 0, '', 'P01', '120.01.002', 'ST003', 180.00, 5, 1, 0, 900.00,
    0, 0, 0, 0, 0, 0, 0, 2, 90.00, '', '', 1, 0, 0, '', 0, '', '', '');

INSERT INTO KASALAR VALUES (randomblob(16), '100.01', 'Merkez Kasa TL', 0, 0), (randomblob(16), '100.02', 'Döviz Kasa USD', 0, 1);
INSERT INTO BANKALAR VALUES (randomblob(16), '102.01', 'Ziraat Bankası', 'Kadıköy', 0, 'TR000000000000000000000001');
INSERT INTO KUR_ISIMLERI VALUES (0, 'Türk Lirası', 'TL'), (1, 'Amerikan Doları', 'USD'), (2, 'Euro', 'EUR');
INSERT INTO DOVIZ_KURLARI VALUES (1, '2025-06-10 00:00:00', 39.10, 39.25, 39.10, 39.25), (2, '2025-06-10 00:00:00', 44.60, 44.80, 44.60, 44.80);
INSERT INTO KAPAMA_NEDENLERI_TANIMLARI VALUES (randomblob(16), 'K01', 'Stok yok', ''), (randomblob(16), 'K02', 'Müşteri vazgeçti', '');

-- Customer movements: cha_tip 0 = debit, 1 = credit; cha_evrak_tip 63 = sales invoice, 1 = collection.
INSERT INTO CARI_HESAP_HAREKETLERI VALUES
 (randomblob(16), 1, '2025-05-02 00:00:00', 'F', 501, '', 63, 6, 0, 0, 0, '120.01.001', 0, 0, 0, '', '', '2025-06-02 00:00:00', 'Satış faturası',
    '', '', '', 5000.00, 0, 1, '', 0, 0),
 (randomblob(16), 2, '2025-05-20 00:00:00', 'T', 77, '', 1, 0, 1, 0, 0, '120.01.001', 0, 0, 0, '100.01', '', '2025-05-20 00:00:00', 'Nakit tahsilat',
    '', '', '', 2000.00, 0, 1, '', 0, 0),
 (randomblob(16), 3, '2025-06-01 00:00:00', 'F', 502, '', 63, 6, 0, 0, 0, '120.01.001', 0, 0, 0, '', '', '2025-07-01 00:00:00', 'Satış faturası',
    '', '', '', 1250.00, 0, 1, '', 0, 0),
 (randomblob(16), 4, '2025-05-15 00:00:00', 'F', 503, '', 63, 6, 0, 0, 0, '120.01.002', 0, 0, 0, '', '', '2025-06-15 00:00:00', 'Satış faturası',
    '', '', '', 800.00, 0, 1, '', 0, 0);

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
