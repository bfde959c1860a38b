-- The company service's own data: the company it serves with its Mikro databases, and the mobile users.
CREATE TABLE SERVIS_FIRMALARI (firma_id TEXT PRIMARY KEY, firma_adi TEXT, mikro_db_adlari TEXT);
CREATE TABLE KULLANICILAR (kullanici_adi TEXT PRIMARY KEY, sifre TEXT, personel_kodu TEXT, kullanici_no INTEGER);
-- What the app sends: documents, order answers, payment requests. Filled at run time.
CREATE TABLE GELENLER (id INTEGER PRIMARY KEY AUTOINCREMENT, tur TEXT, firma_id TEXT, veritabani TEXT, kullanici_adi TEXT,
    tipi INTEGER, aciklama TEXT, icerik BLOB, tarih TEXT);
CREATE TABLE PASHABANK_ODEMELERI (order_id INTEGER PRIMARY KEY AUTOINCREMENT, firma_id TEXT, veritabani TEXT, kullanici_adi TEXT,
    durum TEXT, evrak BLOB, tarih TEXT);

INSERT INTO SERVIS_FIRMALARI VALUES ('1234567890', 'Deniz Gıda Dağıtım A.Ş.', 'MikroDB_V16_DENIZ,MikroDB_V16_DENIZ2025');
INSERT INTO KULLANICILAR VALUES ('plasiyer', '1234', 'P01', 1);
INSERT INTO KULLANICILAR VALUES ('yonetici', 'abcd', 'P02', 2);
