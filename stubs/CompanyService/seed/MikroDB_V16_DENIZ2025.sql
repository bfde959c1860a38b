-- Mikro data of the company's second database (a new fiscal year with one customer and one stock so far).
INSERT INTO CARI_PERSONEL_TANIMLARI VALUES (randomblob(16), 'P01', 'Ahmet', 'Yılmaz', 0, 'IST');
INSERT INTO CARI_HESAPLAR (cari_Guid, cari_kod, cari_unvan1, cari_unvan2, cari_doviz_cinsi, cari_temsilci_kodu, cari_satis_fk, cari_iptal)
 VALUES (randomblob(16), '120.01.001', 'Güneş Market', 'Ltd. Şti.', 0, 'P01', 1, 0);
INSERT INTO CARI_HESAP_ADRESLERI (adr_Guid, adr_cari_kod, adr_adres_no, adr_cadde, adr_ilce, adr_il)
 VALUES (randomblob(16), '120.01.001', 1, 'Bağdat Cd.', 'Kadıköy', 'İstanbul');
INSERT INTO STOKLAR (sto_Guid, sto_kod, sto_isim, sto_birim1_ad, sto_birim1_katsayi, sto_perakende_vergi, sto_toptan_vergi, sto_iptal, sto_pasif_fl)
 VALUES (randomblob(16), 'ST001', 'Ayçiçek Yağı 5 L', 'ADET', 1, 2, 2, 0, 0);
INSERT INTO STOK_SATIS_FIYAT_LISTE_TANIMLARI VALUES (randomblob(16), 1, 'Perakende', 1);
INSERT INTO STOK_SATIS_FIYAT_LISTELERI (sfiyat_Guid, sfiyat_stokkod, sfiyat_listesirano, sfiyat_deposirano, sfiyat_odemeplan,
    sfiyat_birim_pntr, sfiyat_fiyati, sfiyat_doviz, sfiyat_iskontokod) VALUES (randomblob(16), 'ST001', 1, 0, 0, 1, 299.90, 0, '');
INSERT INTO BARKOD_TANIMLARI VALUES (randomblob(16), '8690000000011', 'ST001', 1, 0, '', 0, 0, 0);
INSERT INTO DEPOLAR VALUES (randomblob(16), 1, 'Merkez Depo', 0, 0, 0);
INSERT INTO STOK_HAREKETLERI_OZET (sho_RECno, sho_StokKodu, sho_SrmMerkezi, sho_ProjeKodu, sho_GirisNormal, sho_GirisIade,
    sho_CikisNormal, sho_CikisIade, sho_firmano, sho_subeno, sho_Depo, sho_MaliYil, sho_Donem, sho_HareketCins) VALUES (1, 'ST001', '', '', 50, 0, 0, 0, 0, 0, 1, 2025, 1, 0);
INSERT INTO KASALAR VALUES (randomblob(16), '100.01', 'Merkez Kasa TL', 0, 0, 0);
INSERT INTO BANKALAR VALUES (randomblob(16), '102.01', 'Ziraat Bankası', 'Kadıköy', 0, 'TR000000000000000000000001', 0);
INSERT INTO KUR_ISIMLERI VALUES (0, 'Türk Lirası', 'TL'), (1, 'Amerikan Doları', 'USD'), (2, 'Euro', 'EUR');
INSERT INTO _FENVELIA_PARAMETRELER VALUES
 (randomblob(16), 'akilli', 'plasiyer', '', '', 'V3Kullanabilir', '1', 0),
 (randomblob(16), 'akilli', 'plasiyer', '', '', 'CariPersonelKodu', 'P01', 0);
