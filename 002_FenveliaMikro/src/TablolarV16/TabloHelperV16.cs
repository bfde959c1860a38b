/*
 * Describes the local SQLite schema for the V16 tables in code. Each static method builds and
 * returns a new TabloV16 holding a table name, a TabloID, the CREATE INDEX statements for that
 * table and its columns in order. Each FieldV16 pairs a server-side SqlDbType with the SQLite
 * storage type used locally, and across every field here UniqueIdentifier maps to BLOB, Text and
 * DateTime to TEXT, Int and Bit to INTEGER, and Float to REAL. The methods share no state and need
 * no call order, and because each call builds new objects, changing a returned description never
 * affects a later call. Every table name and every TabloID appears once.
 */
using Fenvelia.Mikro.Enumler;
using System;
using System.Data;

namespace Fenvelia.Mikro.TablolarV16
{
    /// <summary>
    /// Tablo helper - Versiyon 16
    /// </summary>
    public static partial class TabloHelperV16
    {
        /// <summary>
        /// Describes the _ZIYARET_HAREKETLERI table: five columns, a Guid key and one composite
        /// index over the other four. The unique index on zyrt_Guid rejects a second row with the
        /// same Guid, though SQLite lets any number of rows hold NULL there. All index statements
        /// here use IF NOT EXISTS, which SQLite checks by index name only, so editing the column
        /// list of an existing NDX_ name leaves databases that already have that index unchanged
        /// unless the index is also renamed or dropped.
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo__ZIYARET_HAREKETLERI()
        {
            // Indexler and Fieldlar are filled by collection initializers, not assigned: C# calls
            // Add on the collections the TabloV16 constructor already created, so if that
            // constructor left either one null this statement would throw NullReferenceException.
            // Index 01 serves lookups that fix zyrt_Temsilci_Kodu first, then optionally
            // zyrt_Cari_Kodu and zyrt_Cari_Adres_No, with a range on zyrt_Tarihi last. A search by
            // zyrt_Cari_Kodu alone ordinarily cannot seek on it. zyrt_Tarihi is TEXT locally, so
            // that range is a string comparison.
            return new TabloV16()
            {
                TabloAdi = "_ZIYARET_HAREKETLERI",
                TabloID = 99990,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX__ZIYARET_HAREKETLERI_00 ON _ZIYARET_HAREKETLERI (zyrt_Guid)",
                    "CREATE INDEX IF NOT EXISTS NDX__ZIYARET_HAREKETLERI_01 ON _ZIYARET_HAREKETLERI (zyrt_Temsilci_Kodu,zyrt_Cari_Kodu,zyrt_Cari_Adres_No,zyrt_Tarihi)",
                },
                Fieldlar = {
                    new FieldV16("zyrt_Guid", SqlDbType.UniqueIdentifier, enum_SqliteDataType.BLOB),
                    new FieldV16("zyrt_Temsilci_Kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("zyrt_Cari_Kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("zyrt_Cari_Adres_No", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("zyrt_Tarihi", SqlDbType.DateTime, enum_SqliteDataType.TEXT),
                },
            };
        }
        /// <summary>
        /// Cari hesap kartlari; cari secimi, cari detayi ve evrak basliklari okur -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_CARI_HESAPLAR()
        {
            // Builds the CARI_HESAPLAR description. The unique index on cari_kod makes a plain
            // INSERT of a second row with an existing code fail with a constraint error, so
            // reloading a card over an existing one has to go through an update or a replace.
            // cari_unvan1 and cari_temsilci_kodu each get a single-column, non-unique index. The
            // table name is repeated as a literal inside every index statement, so renaming
            // TabloAdi means editing those strings too. SQLite compares TEXT with BINARY collation
            // by default, so 'abc' and 'ABC' are different codes.
            return new TabloV16()
            {
                TabloAdi = "CARI_HESAPLAR",
                TabloID = 1,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_CARI_HESAPLAR_00 ON CARI_HESAPLAR (cari_kod)",
                    "CREATE INDEX IF NOT EXISTS NDX_CARI_HESAPLAR_01 ON CARI_HESAPLAR (cari_unvan1)",
                    "CREATE INDEX IF NOT EXISTS NDX_CARI_HESAPLAR_02 ON CARI_HESAPLAR (cari_temsilci_kodu)",
                },
                Fieldlar = {
                    new FieldV16("cari_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cari_unvan1", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cari_unvan2", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cari_vdaire_adi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cari_vdaire_no", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cari_VergiKimlikNo", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cari_satis_isk_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cari_sektor_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cari_bolge_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cari_grup_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cari_temsilci_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cari_CepTel", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cari_EMail", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cari_wwwadresi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cari_Ana_cari_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cari_sifre", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cari_yazboz_tahtasi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cari_hareket_tipi", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cari_cari_tipi", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cari_doviz_cinsi", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cari_doviz_cinsi1", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cari_doviz_cinsi2", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cari_satis_fk", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cari_odemeplan_no", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cari_sevk_adres_no", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cari_VarsayilanGirisDepo", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cari_VarsayilanCikisDepo", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cari_kilitli", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cari_efatura_fl", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cari_eirsaliye_fl", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cari_vade_fark_yuz2", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("cari_hal_kom_yuzdesi", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("cari_pos_ongpesyuzde", SqlDbType.Float, enum_SqliteDataType.REAL),
                },
            };
        }
        /// <summary>
        /// Cari adresleri; temsilci rotasi adr_temsilci_kodu ve adr_ziyaretgunu (1 pazartesi ... 7 pazar) ile secilir -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_CARI_HESAP_ADRESLERI()
        {
            // Builds CARI_HESAP_ADRESLERI. Neither index is unique, and adr_Guid, unlike every
            // other column ending in _Guid in this file, has no index at all, so the local table
            // does not stop two rows with the same adr_cari_kod and adr_adres_no. Index 00 finds
            // one address by customer code and number. Index 01 finds all rows of one
            // adr_temsilci_kodu, optionally for one adr_ziyaretgunu. adr_rota_sirasi is outside
            // that index, so ordering a day's rows by it is a sort after the seek. The two GPS
            // columns are REAL.
            return new TabloV16()
            {
                TabloAdi = "CARI_HESAP_ADRESLERI",
                TabloID = 2,
                Indexler = {
                    "CREATE INDEX IF NOT EXISTS NDX_CARI_HESAP_ADRESLERI_00 ON CARI_HESAP_ADRESLERI (adr_cari_kod,adr_adres_no)",
                    "CREATE INDEX IF NOT EXISTS NDX_CARI_HESAP_ADRESLERI_01 ON CARI_HESAP_ADRESLERI (adr_temsilci_kodu,adr_ziyaretgunu)",
                },
                Fieldlar = {
                    new FieldV16("adr_Guid", SqlDbType.UniqueIdentifier, enum_SqliteDataType.BLOB),
                    new FieldV16("adr_cari_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("adr_cadde", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("adr_sokak", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("adr_posta_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("adr_ilce", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("adr_il", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("adr_ulke", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("adr_tel_ulke_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("adr_tel_bolge_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("adr_tel_no1", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("adr_tel_no2", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("adr_tel_faxno", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("adr_ozel_not", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("adr_temsilci_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("adr_adres_no", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("adr_ziyaretgunu", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("adr_rota_sirasi", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("adr_gps_enlem", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("adr_gps_boylam", SqlDbType.Float, enum_SqliteDataType.REAL),
                },
            };
        }
        /// <summary>
        /// Cari yetkilileri -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_CARI_HESAP_YETKILILERI()
        {
            // Builds CARI_HESAP_YETKILILERI. mye_Guid carries the only uniqueness rule. Index 01
            // lists every row of one mye_cari_kod, and narrowing further by mye_adres_no filters
            // those rows without index help. mye_unvan and mye_hitap are INTEGER, not text, so
            // queries compare them with numbers. Guid keys are stored as BLOBs: SQLite compares
            // BLOBs byte by byte and never treats a TEXT value as equal to a BLOB, so a lookup
            // must bind the Guid in the same byte form it was written in.
            return new TabloV16()
            {
                TabloAdi = "CARI_HESAP_YETKILILERI",
                TabloID = 3,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_CARI_HESAP_YETKILILERI_00 ON CARI_HESAP_YETKILILERI (mye_Guid)",
                    "CREATE INDEX IF NOT EXISTS NDX_CARI_HESAP_YETKILILERI_01 ON CARI_HESAP_YETKILILERI (mye_cari_kod)",
                },
                Fieldlar = {
                    new FieldV16("mye_Guid", SqlDbType.UniqueIdentifier, enum_SqliteDataType.BLOB),
                    new FieldV16("mye_cari_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("mye_isim", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("mye_soyisim", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("mye_cep_telno", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("mye_email_adres", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("mye_adres_no", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("mye_unvan", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("mye_hitap", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                },
            };
        }
        /// <summary>
        /// Cari, kasa ve banka hareketleri; cha_tip 0 borc, 1 alacak -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_CARI_HESAP_HAREKETLERI()
        {
            // Builds CARI_HESAP_HAREKETLERI. Index 01 leads with cha_cari_cins, then cha_kod,
            // cha_grupno and cha_tarihi. A query with equality on the first three and a range on
            // the date uses all four columns, while one that filters on cha_kod without
            // cha_cari_cins ordinarily cannot seek on it. cha_meblag is a single REAL amount.
            // cha_tarihi and cha_vade are TEXT, so date ranges are string comparisons.
            // cha_RECid_RECno is an INTEGER with no index, so lookups by it scan the table.
            return new TabloV16()
            {
                TabloAdi = "CARI_HESAP_HAREKETLERI",
                TabloID = 4,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_CARI_HESAP_HAREKETLERI_00 ON CARI_HESAP_HAREKETLERI (cha_Guid)",
                    "CREATE INDEX IF NOT EXISTS NDX_CARI_HESAP_HAREKETLERI_01 ON CARI_HESAP_HAREKETLERI (cha_cari_cins,cha_kod,cha_grupno,cha_tarihi)",
                },
                Fieldlar = {
                    new FieldV16("cha_Guid", SqlDbType.UniqueIdentifier, enum_SqliteDataType.BLOB),
                    new FieldV16("cha_RECid_RECno", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cha_tarihi", SqlDbType.DateTime, enum_SqliteDataType.TEXT),
                    new FieldV16("cha_vade", SqlDbType.DateTime, enum_SqliteDataType.TEXT),
                    new FieldV16("cha_evrakno_seri", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cha_belge_no", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cha_trefno", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cha_aciklama", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cha_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cha_kasa_hizkod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cha_srmrkkodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cha_karsisrmrkkodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cha_projekodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cha_ciro_cari_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cha_evrakno_sira", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cha_evrak_tip", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cha_cinsi", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cha_tip", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cha_normal_Iade", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cha_grupno", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cha_cari_cins", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cha_karsidgrupno", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cha_kasa_hizmet", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cha_firmano", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cha_subeno", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cha_d_cins", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cha_meblag", SqlDbType.Float, enum_SqliteDataType.REAL),
                },
            };
        }
        /// <summary>
        /// Cari teminatlari; ctm_teminat_tipi enum_cari_teminat_tipleri -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_CARI_HESAP_TEMINATLARI()
        {
            // Builds CARI_HESAP_TEMINATLARI with five columns. Besides the Guid key, only
            // ctm_cari_kodu is indexed, so collecting one customer's rows is a seek, and filtering
            // them by ctm_teminat_tipi or ctm_firmano happens afterwards row by row. ctm_tutari is
            // REAL, and summing several amounts carries binary rounding: 0.1 + 0.2 yields
            // 0.30000000000000004, so totals compared for equality may need rounding first.
            return new TabloV16()
            {
                TabloAdi = "CARI_HESAP_TEMINATLARI",
                TabloID = 5,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_CARI_HESAP_TEMINATLARI_00 ON CARI_HESAP_TEMINATLARI (ctm_Guid)",
                    "CREATE INDEX IF NOT EXISTS NDX_CARI_HESAP_TEMINATLARI_01 ON CARI_HESAP_TEMINATLARI (ctm_cari_kodu)",
                },
                Fieldlar = {
                    new FieldV16("ctm_Guid", SqlDbType.UniqueIdentifier, enum_SqliteDataType.BLOB),
                    new FieldV16("ctm_cari_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("ctm_teminat_tipi", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("ctm_firmano", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("ctm_tutari", SqlDbType.Float, enum_SqliteDataType.REAL),
                },
            };
        }
        /// <summary>
        /// Cari grup tanimlari -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_CARI_HESAP_GRUPLARI()
        {
            // Builds CARI_HESAP_GRUPLARI, a two-column code-to-name table keyed by a unique
            // crg_kod. cari_grup_kodu in CARI_HESAPLAR is TEXT too, so a join on equality compares
            // text with text and can use this unique index for each card. Name columns in these
            // lookup tables are spelled inconsistently, crg_isim here against bol_ismi in the next
            // table, so SQL written for one cannot be copied to the other without renaming.
            return new TabloV16()
            {
                TabloAdi = "CARI_HESAP_GRUPLARI",
                TabloID = 6,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_CARI_HESAP_GRUPLARI_00 ON CARI_HESAP_GRUPLARI (crg_kod)",
                },
                Fieldlar = {
                    new FieldV16("crg_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("crg_isim", SqlDbType.Text, enum_SqliteDataType.TEXT),
                },
            };
        }
        /// <summary>
        /// Cari bolge tanimlari -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_CARI_HESAP_BOLGELERI()
        {
            // Builds CARI_HESAP_BOLGELERI, keyed by a unique bol_kod. Because the uniqueness lives
            // in the index, a second row with the same bol_kod is refused at insert time. A row
            // whose bol_kod is NULL is accepted, and more than one such row can exist, since
            // SQLite treats NULLs in a unique index as distinct. cari_bolge_kodu and
            // cari_per_bolge_kodu are both TEXT and can be joined to bol_kod as text.
            return new TabloV16()
            {
                TabloAdi = "CARI_HESAP_BOLGELERI",
                TabloID = 7,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_CARI_HESAP_BOLGELERI_00 ON CARI_HESAP_BOLGELERI (bol_kod)",
                },
                Fieldlar = {
                    new FieldV16("bol_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bol_ismi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                },
            };
        }
        /// <summary>
        /// Temsilciler (cari personel) -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_CARI_PERSONEL_TANIMLARI()
        {
            // Builds CARI_PERSONEL_TANIMLARI. cari_per_kod is the unique key. cari_per_bolge_kodu
            // and cari_per_tip are not indexed, so filtering rows by them scans the table. The
            // cari_per_ prefix overlaps the cari_ prefix of CARI_HESAPLAR, yet every full column
            // name differs, so a join of the two tables needs no aliases to keep columns apart.
            // TEXT keys compare with BINARY collation, so trailing spaces make 'T1 ' and 'T1'
            // different codes.
            return new TabloV16()
            {
                TabloAdi = "CARI_PERSONEL_TANIMLARI",
                TabloID = 8,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_CARI_PERSONEL_TANIMLARI_00 ON CARI_PERSONEL_TANIMLARI (cari_per_kod)",
                },
                Fieldlar = {
                    new FieldV16("cari_per_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cari_per_adi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cari_per_soyadi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cari_per_bolge_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cari_per_tip", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                },
            };
        }
        /// <summary>
        /// Cek ve senetler; sck_tip 0 cek, sck_imza enum_sck_imza -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_ODEME_EMIRLERI()
        {
            // Builds ODEME_EMIRLERI. Index 01 pairs sck_sahip_cari_kodu with sck_tip, so one
            // customer's rows of one sck_tip are found by a seek. A filter on sck_imza or a range
            // on sck_vade, which is TEXT, then runs over those rows. sck_tutar and sck_odenen are
            // both REAL, so comparing them or their difference with an exact value can miss by a
            // rounding residue: 100.0 − 99.9 yields 0.09999999999999432, not 0.1.
            return new TabloV16()
            {
                TabloAdi = "ODEME_EMIRLERI",
                TabloID = 9,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_ODEME_EMIRLERI_00 ON ODEME_EMIRLERI (sck_Guid)",
                    "CREATE INDEX IF NOT EXISTS NDX_ODEME_EMIRLERI_01 ON ODEME_EMIRLERI (sck_sahip_cari_kodu,sck_tip)",
                },
                Fieldlar = {
                    new FieldV16("sck_Guid", SqlDbType.UniqueIdentifier, enum_SqliteDataType.BLOB),
                    new FieldV16("sck_sahip_cari_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sck_tip", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sck_imza", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sck_vade", SqlDbType.DateTime, enum_SqliteDataType.TEXT),
                    new FieldV16("sck_tutar", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sck_odenen", SqlDbType.Float, enum_SqliteDataType.REAL),
                },
            };
        }
        /// <summary>
        /// Cari satis iskonto kodlari -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_ISKONTO_TANIMLARI()
        {
            // Builds ISKONTO_TANIMLARI, a code table keyed by a unique isk_kod. cari_satis_isk_kod
            // in CARI_HESAPLAR and sfiyat_iskontokod in STOK_SATIS_FIYAT_LISTELERI are TEXT as
            // well, so joining either of them to isk_kod compares like with like and can use this
            // index for each probe. Only two columns exist, so a name lookup by isk_isim scans the
            // table.
            return new TabloV16()
            {
                TabloAdi = "ISKONTO_TANIMLARI",
                TabloID = 10,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_ISKONTO_TANIMLARI_00 ON ISKONTO_TANIMLARI (isk_kod)",
                },
                Fieldlar = {
                    new FieldV16("isk_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("isk_isim", SqlDbType.Text, enum_SqliteDataType.TEXT),
                },
            };
        }
        /// <summary>
        /// Stok kartlari -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_STOKLAR()
        {
            // Builds STOKLAR. sto_kod is the unique key, and sto_isim has its own index for name
            // searches. Index 02 orders by sto_anagrup_kod then sto_altgrup_kod, so listing a main
            // group, or a main group and sub group, uses it, while filtering by sto_altgrup_kod
            // alone ordinarily does not. Each of the four units has a name column sto_birimN_ad
            // and six REAL measures, _katsayi, _agirlik, _en, _boy, _yukseklik and _dara, so unit
            // n = 3 is read from the sto_birim3_* columns. The INTEGER flags follow them.
            return new TabloV16()
            {
                TabloAdi = "STOKLAR",
                TabloID = 13,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_STOKLAR_00 ON STOKLAR (sto_kod)",
                    "CREATE INDEX IF NOT EXISTS NDX_STOKLAR_01 ON STOKLAR (sto_isim)",
                    "CREATE INDEX IF NOT EXISTS NDX_STOKLAR_02 ON STOKLAR (sto_anagrup_kod,sto_altgrup_kod)",
                },
                Fieldlar = {
                    new FieldV16("sto_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sto_isim", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sto_kisa_ismi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sto_yabanci_isim", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sto_birim1_ad", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sto_birim2_ad", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sto_birim3_ad", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sto_birim4_ad", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sto_renk_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sto_beden_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sto_anagrup_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sto_altgrup_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sto_yer_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sto_uretici_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sto_reyon_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sto_marka_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sto_sektor_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sto_kategori_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sto_mensei", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sto_siparis_gunleri", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sto_birim1_katsayi", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sto_birim1_agirlik", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sto_birim1_en", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sto_birim1_boy", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sto_birim1_yukseklik", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sto_birim1_dara", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sto_birim2_katsayi", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sto_birim2_agirlik", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sto_birim2_en", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sto_birim2_boy", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sto_birim2_yukseklik", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sto_birim2_dara", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sto_birim3_katsayi", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sto_birim3_agirlik", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sto_birim3_en", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sto_birim3_boy", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sto_birim3_yukseklik", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sto_birim3_dara", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sto_birim4_katsayi", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sto_birim4_agirlik", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sto_birim4_en", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sto_birim4_boy", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sto_birim4_yukseklik", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sto_birim4_dara", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sto_standartmaliyet", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sto_detay_takip", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sto_toptan_vergi_yeni", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sto_perakende_vergi_yeni", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sto_bedenli_takip", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sto_renkDetayli", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sto_malkabul_dursun", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sto_satis_dursun", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sto_siparis_dursun", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sto_KasadaTaksitlenebilir_fl", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sto_al_sip_birim", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sto_webe_gonderilecek_fl", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sto_yerli_yabanci", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sto_tasfiyede", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sto_franchise_siparis_dursun", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                },
            };
        }
        /// <summary>
        /// Satis fiyat listesi tanimlari -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_STOK_SATIS_FIYAT_LISTE_TANIMLARI()
        {
            // Builds STOK_SATIS_FIYAT_LISTE_TANIMLARI with three columns, keyed by the unique
            // INTEGER sfl_sirano rather than a text code. sfiyat_listesirano in
            // STOK_SATIS_FIYAT_LISTELERI is INTEGER too, so joining price rows to their list
            // definition compares numbers with numbers. sfl_kdvdahil is an INTEGER flag. SQLite
            // does not confine an INTEGER column to 0 and 1, so readers see whatever integer was
            // stored.
            return new TabloV16()
            {
                TabloAdi = "STOK_SATIS_FIYAT_LISTE_TANIMLARI",
                TabloID = 17,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_STOK_SATIS_FIYAT_LISTE_TANIMLARI_00 ON STOK_SATIS_FIYAT_LISTE_TANIMLARI (sfl_sirano)",
                },
                Fieldlar = {
                    new FieldV16("sfl_sirano", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sfl_aciklama", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sfl_kdvdahil", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                },
            };
        }
        /// <summary>
        /// Fiyat listelerindeki fiyatlar; depo ve odeme plani 0 ise hepsi icin -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_STOK_SATIS_FIYAT_LISTELERI()
        {
            // Builds STOK_SATIS_FIYAT_LISTELERI. Index 01 runs sfiyat_stokkod, sfiyat_listesirano,
            // sfiyat_deposirano, sfiyat_odemeplan and is not unique, so the table may hold several
            // rows for one combination, and a reader that wants one has to choose among them. A
            // query naming two values for a middle column, such as sfiyat_deposirano IN (3, 0),
            // can still seek through all four columns, since SQLite expands an IN list into
            // separate equality probes. sfiyat_lastup_date is TEXT and unindexed.
            // sfiyat_birim_pntr and sfiyat_doviz are INTEGER.
            return new TabloV16()
            {
                TabloAdi = "STOK_SATIS_FIYAT_LISTELERI",
                TabloID = 18,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_STOK_SATIS_FIYAT_LISTELERI_00 ON STOK_SATIS_FIYAT_LISTELERI (sfiyat_Guid)",
                    "CREATE INDEX IF NOT EXISTS NDX_STOK_SATIS_FIYAT_LISTELERI_01 ON STOK_SATIS_FIYAT_LISTELERI (sfiyat_stokkod,sfiyat_listesirano,sfiyat_deposirano,sfiyat_odemeplan)",
                },
                Fieldlar = {
                    new FieldV16("sfiyat_Guid", SqlDbType.UniqueIdentifier, enum_SqliteDataType.BLOB),
                    new FieldV16("sfiyat_stokkod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sfiyat_iskontokod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sfiyat_listesirano", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sfiyat_deposirano", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sfiyat_odemeplan", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sfiyat_birim_pntr", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sfiyat_doviz", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sfiyat_fiyati", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sfiyat_lastup_date", SqlDbType.DateTime, enum_SqliteDataType.TEXT),
                },
            };
        }
        /// <summary>
        /// Alis sartlari; sas_cari_kod bos ise tum cariler, sas_depo_no 0 ise tum depolar -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_STOK_ALIS_SARTLARI()
        {
            // Builds STOK_ALIS_SARTLARI. Index 01 seeks by sas_stok_kod and then sas_cari_kod, so
            // both one stock's rows and one stock-and-customer pair are found directly.
            // sas_depo_no and the date columns are checked row by row afterwards. sas_basla_tarih
            // and sas_bitis_tarih are TEXT, so a check like sas_basla_tarih <= d AND
            // sas_bitis_tarih >= d compares strings. It gives date order only when every stored
            // value and d share one fixed-width layout.
            return new TabloV16()
            {
                TabloAdi = "STOK_ALIS_SARTLARI",
                TabloID = 19,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_STOK_ALIS_SARTLARI_00 ON STOK_ALIS_SARTLARI (sas_Guid)",
                    "CREATE INDEX IF NOT EXISTS NDX_STOK_ALIS_SARTLARI_01 ON STOK_ALIS_SARTLARI (sas_stok_kod,sas_cari_kod)",
                },
                Fieldlar = {
                    new FieldV16("sas_Guid", SqlDbType.UniqueIdentifier, enum_SqliteDataType.BLOB),
                    new FieldV16("sas_stok_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sas_cari_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sas_depo_no", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sas_doviz_cinsi", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sas_basla_tarih", SqlDbType.DateTime, enum_SqliteDataType.TEXT),
                    new FieldV16("sas_bitis_tarih", SqlDbType.DateTime, enum_SqliteDataType.TEXT),
                    new FieldV16("sas_brut_fiyat", SqlDbType.Float, enum_SqliteDataType.REAL),
                },
            };
        }
        /// <summary>
        /// Beden tanimlari, 40 kirilim -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_STOK_BEDEN_TANIMLARI()
        {
            // Builds STOK_BEDEN_TANIMLARI: bdn_kodu, bdn_ismi and forty TEXT columns bdn_kirilim_1
            // to bdn_kirilim_40, 42 fields in all. The breakdowns are columns, not rows, so slot n
            // is read from the column named bdn_kirilim_n; for example, n = 7 gives bdn_kirilim_7.
            // There is no slot 41 unless another FieldV16 is added here. Only bdn_kodu is indexed,
            // and that index is unique.
            return new TabloV16()
            {
                TabloAdi = "STOK_BEDEN_TANIMLARI",
                TabloID = 20,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_STOK_BEDEN_TANIMLARI_00 ON STOK_BEDEN_TANIMLARI (bdn_kodu)",
                },
                Fieldlar = {
                    new FieldV16("bdn_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_ismi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_1", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_2", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_3", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_4", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_5", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_6", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_7", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_8", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_9", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_10", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_11", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_12", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_13", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_14", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_15", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_16", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_17", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_18", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_19", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_20", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_21", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_22", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_23", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_24", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_25", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_26", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_27", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_28", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_29", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_30", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_31", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_32", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_33", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_34", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_35", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_36", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_37", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_38", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_39", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bdn_kirilim_40", SqlDbType.Text, enum_SqliteDataType.TEXT),
                },
            };
        }
        /// <summary>
        /// Renk tanimlari, 60 kirilim -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_STOK_RENK_TANIMLARI()
        {
            // Builds STOK_RENK_TANIMLARI with rnk_kodu, rnk_ismi and sixty TEXT columns
            // rnk_kirilim_1 to rnk_kirilim_60, 62 fields in all. It has the same shape as the
            // beden table but twenty more slots, so code written for one cannot assume the other's
            // slot count. TabloID 22 is declared here while 21 belongs to SIPARISLER much further
            // down: IDs do not follow the order of the methods in this file.
            return new TabloV16()
            {
                TabloAdi = "STOK_RENK_TANIMLARI",
                TabloID = 22,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_STOK_RENK_TANIMLARI_00 ON STOK_RENK_TANIMLARI (rnk_kodu)",
                },
                Fieldlar = {
                    new FieldV16("rnk_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_ismi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_1", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_2", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_3", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_4", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_5", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_6", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_7", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_8", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_9", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_10", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_11", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_12", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_13", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_14", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_15", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_16", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_17", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_18", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_19", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_20", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_21", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_22", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_23", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_24", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_25", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_26", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_27", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_28", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_29", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_30", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_31", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_32", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_33", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_34", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_35", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_36", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_37", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_38", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_39", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_40", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_41", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_42", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_43", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_44", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_45", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_46", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_47", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_48", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_49", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_50", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_51", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_52", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_53", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_54", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_55", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_56", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_57", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_58", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_59", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("rnk_kirilim_60", SqlDbType.Text, enum_SqliteDataType.TEXT),
                },
            };
        }
        /// <summary>
        /// Stok ana gruplari -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_STOK_ANA_GRUPLARI()
        {
            // Builds STOK_ANA_GRUPLARI, keyed by a unique san_kod, with san_isim as its only other
            // column. STOKLAR.sto_anagrup_kod is TEXT and is the leading column of STOKLAR index
            // 02, so a join from this table into STOKLAR by that code can seek on that index for
            // each san_kod.
            return new TabloV16()
            {
                TabloAdi = "STOK_ANA_GRUPLARI",
                TabloID = 23,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_STOK_ANA_GRUPLARI_00 ON STOK_ANA_GRUPLARI (san_kod)",
                },
                Fieldlar = {
                    new FieldV16("san_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("san_isim", SqlDbType.Text, enum_SqliteDataType.TEXT),
                },
            };
        }
        /// <summary>
        /// Stok alt gruplari -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_STOK_ALT_GRUPLARI()
        {
            // Builds STOK_ALT_GRUPLARI. Unlike STOK_ANA_GRUPLARI, its only index is not unique and
            // leads with sta_ana_grup_kod, so sta_kod is not enforced as a key: the same sta_kod
            // may appear under several sta_ana_grup_kod values, or twice under one. A lookup by
            // sta_kod alone ordinarily cannot seek on the index. Matching a STOKLAR row to a
            // single sub group row therefore uses both sto_anagrup_kod and sto_altgrup_kod.
            return new TabloV16()
            {
                TabloAdi = "STOK_ALT_GRUPLARI",
                TabloID = 24,
                Indexler = {
                    "CREATE INDEX IF NOT EXISTS NDX_STOK_ALT_GRUPLARI_00 ON STOK_ALT_GRUPLARI (sta_ana_grup_kod,sta_kod)",
                },
                Fieldlar = {
                    new FieldV16("sta_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sta_isim", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sta_ana_grup_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                },
            };
        }
        /// <summary>
        /// Stok markalari -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_STOK_MARKALARI()
        {
            // Builds STOK_MARKALARI, keyed by a unique mrk_kod, with mrk_ismi.
            // STOKLAR.sto_marka_kodu is TEXT and has no index in STOKLAR, so listing the STOKLAR
            // rows for one mrk_kod scans STOKLAR, even though the row here is found through this
            // index.
            return new TabloV16()
            {
                TabloAdi = "STOK_MARKALARI",
                TabloID = 25,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_STOK_MARKALARI_00 ON STOK_MARKALARI (mrk_kod)",
                },
                Fieldlar = {
                    new FieldV16("mrk_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("mrk_ismi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                },
            };
        }
        /// <summary>
        /// Stok reyonlari -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_STOK_REYONLARI()
        {
            // Builds STOK_REYONLARI, keyed by a unique ryn_kod, with ryn_ismi. sto_reyon_kodu in
            // STOKLAR is TEXT and unindexed there. Equality on these text codes uses SQLite's
            // default BINARY collation, so case and trailing spaces count: 'R1' does not match
            // 'r1' or 'R1 '.
            return new TabloV16()
            {
                TabloAdi = "STOK_REYONLARI",
                TabloID = 26,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_STOK_REYONLARI_00 ON STOK_REYONLARI (ryn_kod)",
                },
                Fieldlar = {
                    new FieldV16("ryn_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("ryn_ismi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                },
            };
        }
        /// <summary>
        /// Stok ureticileri -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_STOK_URETICILERI()
        {
            // Builds STOK_URETICILERI with urt_kod as its unique key and urt_ismi.
            // sto_uretici_kodu in STOKLAR is TEXT and carries no index there. Because of the
            // unique index, INSERT OR REPLACE on an existing urt_kod deletes the old row and
            // inserts the new one. Any column not supplied in the new row then ends up NULL rather
            // than keeping its previous value.
            return new TabloV16()
            {
                TabloAdi = "STOK_URETICILERI",
                TabloID = 27,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_STOK_URETICILERI_00 ON STOK_URETICILERI (urt_kod)",
                },
                Fieldlar = {
                    new FieldV16("urt_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("urt_ismi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                },
            };
        }
        /// <summary>
        /// Stok kategorileri -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_STOK_KATEGORILERI()
        {
            // Builds STOK_KATEGORILERI: the unique ktg_kod and ktg_isim. The name column is
            // spelled isim here but ismi in the markalari, reyonlari and ureticileri tables, so
            // SQL that reads a name column must be written per table. SQLite ignores case in
            // column names but not spelling, so ktg_ismi would fail with a no such column error.
            // sto_kategori_kodu in STOKLAR is TEXT.
            return new TabloV16()
            {
                TabloAdi = "STOK_KATEGORILERI",
                TabloID = 28,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_STOK_KATEGORILERI_00 ON STOK_KATEGORILERI (ktg_kod)",
                },
                Fieldlar = {
                    new FieldV16("ktg_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("ktg_isim", SqlDbType.Text, enum_SqliteDataType.TEXT),
                },
            };
        }
        /// <summary>
        /// Sektorler -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_STOK_SEKTORLERI()
        {
            // Builds STOK_SEKTORLERI with a unique sktr_kod and sktr_ismi. STOKLAR.sto_sektor_kodu
            // and CARI_HESAPLAR.cari_sektor_kodu are both TEXT, so either can be joined to
            // sktr_kod as text. Neither of those columns is indexed in its own table, so finding
            // all rows there for one sktr_kod scans that table.
            return new TabloV16()
            {
                TabloAdi = "STOK_SEKTORLERI",
                TabloID = 29,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_STOK_SEKTORLERI_00 ON STOK_SEKTORLERI (sktr_kod)",
                },
                Fieldlar = {
                    new FieldV16("sktr_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sktr_ismi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                },
            };
        }
        /// <summary>
        /// Seri numarasi hareketleri; giris ve cikis depolari -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_STOK_SERINO_HAREKETLERI()
        {
            // Builds STOK_SERINO_HAREKETLERI. Index 01 over chh_stok_kodu and chh_serino is not
            // unique, so one serial can have many rows, each with its own chh_Guid. Tracing a
            // serial's history is a seek on both columns followed by a sort on chh_tarih, which is
            // TEXT and outside the index. chh_giris_depo and chh_cikis_depo are INTEGER, the same
            // type as DEPOLAR.dep_no.
            return new TabloV16()
            {
                TabloAdi = "STOK_SERINO_HAREKETLERI",
                TabloID = 31,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_STOK_SERINO_HAREKETLERI_00 ON STOK_SERINO_HAREKETLERI (chh_Guid)",
                    "CREATE INDEX IF NOT EXISTS NDX_STOK_SERINO_HAREKETLERI_01 ON STOK_SERINO_HAREKETLERI (chh_stok_kodu,chh_serino)",
                },
                Fieldlar = {
                    new FieldV16("chh_Guid", SqlDbType.UniqueIdentifier, enum_SqliteDataType.BLOB),
                    new FieldV16("chh_stok_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("chh_serino", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("chh_giris_depo", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("chh_cikis_depo", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("chh_tarih", SqlDbType.DateTime, enum_SqliteDataType.TEXT),
                },
            };
        }
        /// <summary>
        /// Barkodlar; birim, renk ve beden pointer'lari ile -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_BARKOD_TANIMLARI()
        {
            // Builds BARKOD_TANIMLARI, keyed by bar_kodu itself rather than a Guid: one barcode
            // string can belong to only one row, and loading the same bar_kodu twice fails. Index
            // 01 finds the rows of one bar_stokkodu, optionally for one bar_birimpntr.
            // bar_renkpntr and bar_bedenpntr are INTEGER and outside the index, so narrowing by
            // them filters the rows found by the seek.
            return new TabloV16()
            {
                TabloAdi = "BARKOD_TANIMLARI",
                TabloID = 32,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_BARKOD_TANIMLARI_00 ON BARKOD_TANIMLARI (bar_kodu)",
                    "CREATE INDEX IF NOT EXISTS NDX_BARKOD_TANIMLARI_01 ON BARKOD_TANIMLARI (bar_stokkodu,bar_birimpntr)",
                },
                Fieldlar = {
                    new FieldV16("bar_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bar_stokkodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("bar_birimpntr", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("bar_renkpntr", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("bar_bedenpntr", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                },
            };
        }
        /// <summary>
        /// Barkod etiketi basim tipleri -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_BARKOD_ETIKET_TANIMLARI()
        {
            // Builds BARKOD_ETIKET_TANIMLARI, a two-column table keyed by the unique INTEGER
            // etk_no, with etk_adi as text. Its TabloID is 36, although it sits between
            // BARKOD_TANIMLARI (32) and DEPOLAR (33), so the ID, not the position in this file,
            // distinguishes it.
            return new TabloV16()
            {
                TabloAdi = "BARKOD_ETIKET_TANIMLARI",
                TabloID = 36,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_BARKOD_ETIKET_TANIMLARI_00 ON BARKOD_ETIKET_TANIMLARI (etk_no)",
                },
                Fieldlar = {
                    new FieldV16("etk_no", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("etk_adi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                },
            };
        }
        /// <summary>
        /// Depolar; dep_tipi 3 nakliye deposu -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_DEPOLAR()
        {
            // Builds DEPOLAR, keyed by the unique INTEGER dep_no. Columns elsewhere in this file
            // such as sth_giris_depo_no, sth_cikis_depo_no, sip_depono, ssip_girdepo and
            // sas_depo_no are INTEGER too, so joins to dep_no compare numbers. dep_firmano,
            // dep_subeno and dep_tipi are not indexed, so selecting rows by dep_tipi scans the
            // table.
            return new TabloV16()
            {
                TabloAdi = "DEPOLAR",
                TabloID = 33,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_DEPOLAR_00 ON DEPOLAR (dep_no)",
                },
                Fieldlar = {
                    new FieldV16("dep_no", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("dep_adi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("dep_firmano", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("dep_subeno", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("dep_tipi", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                },
            };
        }
        /// <summary>
        /// Doviz cinsleri -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_KUR_ISIMLERI()
        {
            // Builds KUR_ISIMLERI, keyed by the unique INTEGER Kur_No, with Kur_sembol and Kur_adi
            // as text. The capital K differs from the lower-case prefixes elsewhere, but SQLite
            // matches column names case-insensitively, so kur_no in a query still finds Kur_No.
            // INTEGER columns such as cari_doviz_cinsi, sfiyat_doviz and dov_no can be joined to
            // it.
            return new TabloV16()
            {
                TabloAdi = "KUR_ISIMLERI",
                TabloID = 34,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_KUR_ISIMLERI_00 ON KUR_ISIMLERI (Kur_No)",
                },
                Fieldlar = {
                    new FieldV16("Kur_No", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("Kur_sembol", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("Kur_adi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                },
            };
        }
        /// <summary>
        /// Gunluk doviz kurlari; dov_fiyat1..4 DovizFiyatNo parametresinin sectigi kurlar -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_DOVIZ_KURLARI()
        {
            // Builds DOVIZ_KURLARI. Its only index, over dov_no then dov_tarih, is not unique, so
            // two rows for one dov_no and day can coexist. Reading the latest row of one dov_no,
            // for example WHERE dov_no = 1 ORDER BY dov_tarih DESC LIMIT 1, walks the index
            // backwards and stops after one row. Because dov_tarih is TEXT, latest means greatest
            // string. The four REAL columns dov_fiyat1 to dov_fiyat4 sit side by side on each row.
            return new TabloV16()
            {
                TabloAdi = "DOVIZ_KURLARI",
                TabloID = 35,
                Indexler = {
                    "CREATE INDEX IF NOT EXISTS NDX_DOVIZ_KURLARI_00 ON DOVIZ_KURLARI (dov_no,dov_tarih)",
                },
                Fieldlar = {
                    new FieldV16("dov_no", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("dov_tarih", SqlDbType.DateTime, enum_SqliteDataType.TEXT),
                    new FieldV16("dov_fiyat1", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("dov_fiyat2", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("dov_fiyat3", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("dov_fiyat4", SqlDbType.Float, enum_SqliteDataType.REAL),
                },
            };
        }
        /// <summary>
        /// Describes the _FENVELIA_PARAMETRELER table: named settings, ParametreAdi with
        /// ParametreDegeri, grouped by program, user, main group and sub group, with a Guid ID as
        /// key. Like _ZIYARET_HAREKETLERI and _FENVELIA_GENEL, its name starts with an underscore
        /// and its TabloID lies in the 9999x block.
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo__FENVELIA_PARAMETRELER()
        {
            // Index 01 covers ParametreProgram, ParametreUser, ParametreAnaGrubu and
            // ParametreAltGrubu but not ParametreAdi. Reading one setting therefore seeks to its
            // group and then scans that group for the name, and nothing in the schema stops two
            // rows with the same group and name. The unique key is the BLOB ID. Because
            // ParametreDegeri is TEXT, a numeric or boolean setting comes back as text and has to
            // be converted by whoever reads it. ParametreID is a separate INTEGER without an
            // index.
            return new TabloV16()
            {
                TabloAdi = "_FENVELIA_PARAMETRELER",
                TabloID = 99991,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX__FENVELIA_PARAMETRELER_00 ON _FENVELIA_PARAMETRELER (ID)",
                    "CREATE INDEX IF NOT EXISTS NDX__FENVELIA_PARAMETRELER_01 ON _FENVELIA_PARAMETRELER (ParametreProgram,ParametreUser,ParametreAnaGrubu,ParametreAltGrubu)",
                },
                Fieldlar = {
                    new FieldV16("ID", SqlDbType.UniqueIdentifier, enum_SqliteDataType.BLOB),
                    new FieldV16("ParametreProgram", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("ParametreUser", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("ParametreAnaGrubu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("ParametreAltGrubu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("ParametreAdi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("ParametreDegeri", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("ParametreID", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                },
            };
        }
        /// <summary>
        /// Mikro'nun offline sql dosyasına özel eklediği bedenli hareketler tablosu -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_BEDEN_HAREKETLERI()
        {
            // Builds BEDEN_HAREKETLERI, 25 columns with three indexes. The unique BdnHar_Guid is
            // the key. (BdnHar_Tipi, BdnHar_BedenNo) finds rows of one type and number.
            // BdnHar_Har_uid alone lets the rows tied to one BLOB uid be found by a seek. Six REAL
            // columns, from BdnHar_HarGor to BdnHar_rezerveden_teslim_edilen, hold the amounts.
            // Twelve INTEGER columns and the two TEXT dates BdnHar_create_date and
            // BdnHar_lastup_date make up the rest, none of them indexed besides Tipi and BedenNo.
            return new TabloV16()
            {
                TabloAdi = "BEDEN_HAREKETLERI",
                TabloID = 113,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_BEDEN_HAREKETLERI_00 ON BEDEN_HAREKETLERI (BdnHar_Guid)",
                    "CREATE INDEX IF NOT EXISTS NDX_BEDEN_HAREKETLERI_01 ON BEDEN_HAREKETLERI (BdnHar_Tipi,BdnHar_BedenNo)",
                    "CREATE INDEX IF NOT EXISTS NDX_BEDEN_HAREKETLERI_02 ON BEDEN_HAREKETLERI (BdnHar_Har_uid)",
                },
                Fieldlar = {
                    new FieldV16("BdnHar_Guid", SqlDbType.UniqueIdentifier, enum_SqliteDataType.BLOB),
                    new FieldV16("BdnHar_Har_uid", SqlDbType.UniqueIdentifier, enum_SqliteDataType.BLOB),
                    new FieldV16("BdnHar_special1", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("BdnHar_special2", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("BdnHar_special3", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("BdnHar_HarGor", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("BdnHar_KnsIsGor", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("BdnHar_KnsFat", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("BdnHar_TesMik", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("BdnHar_rezervasyon_miktari", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("BdnHar_rezerveden_teslim_edilen", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("BdnHar_DBCno", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("BdnHar_Spec_Rec_no", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("BdnHar_iptal", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("BdnHar_fileid", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("BdnHar_hidden", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("BdnHar_kilitli", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("BdnHar_degisti", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("BdnHar_checksum", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("BdnHar_create_user", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("BdnHar_lastup_user", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("BdnHar_Tipi", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("BdnHar_BedenNo", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("BdnHar_create_date", SqlDbType.DateTime, enum_SqliteDataType.TEXT),
                    new FieldV16("BdnHar_lastup_date", SqlDbType.DateTime, enum_SqliteDataType.TEXT),
                },
            };
        }
        /// <summary>
        /// Mikro'nun offline sql dosyasına özel eklediği paket tanımları tablosu -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_STOK_PAKET_TANIMLARI()
        {
            // Builds STOK_PAKET_TANIMLARI. pak_Guid is the unique key. pak_kod is indexed but not
            // unique, so several rows can share one code, and sorting them by the INTEGER
            // pak_satirno happens after the seek because it is outside the index. pak_stokkod is
            // TEXT and not indexed, so finding rows by it scans the table. pak_miktar and
            // pak_fiyat are REAL. pak_vergidahilfl, the two tip columns, pak_doviz_cins and
            // pak_ve_veya are INTEGER.
            return new TabloV16()
            {
                TabloAdi = "STOK_PAKET_TANIMLARI",
                TabloID = 106,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_STOK_PAKET_TANIMLARI_00 ON STOK_PAKET_TANIMLARI (pak_Guid)",
                    "CREATE INDEX IF NOT EXISTS NDX_STOK_PAKET_TANIMLARI_01 ON STOK_PAKET_TANIMLARI (pak_kod)",
                },
                Fieldlar = {
                    new FieldV16("pak_Guid", SqlDbType.UniqueIdentifier, enum_SqliteDataType.BLOB),
                    new FieldV16("pak_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("pak_stokkod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("pak_aciklama", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("pak_ismi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("pak_miktar", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("pak_fiyat", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("pak_satirno", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("pak_vergidahilfl", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("pak_master_tip", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("pak_detay_tip", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("pak_doviz_cins", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("pak_ve_veya", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                },
            };
        }
        /// <summary>
        /// Mikro'nun offline sql dosyasına özel eklediği kapama nedeni tanımları tablosu -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_KAPAMA_NEDENLERI_TANIMLARI()
        {
            // Builds KAPAMA_NEDENLERI_TANIMLARI with four columns. Its only index is the unique
            // Kpm_Guid, so Kpm_kod is neither indexed nor unique: looking a row up by code scans
            // the table, and two rows may carry the same Kpm_kod. The capitalised Kpm_ prefix
            // still matches kpm_ in queries, since SQLite column names are case-insensitive.
            // TabloID 299 is the highest ID among the tables numbered below 80000.
            return new TabloV16()
            {
                TabloAdi = "KAPAMA_NEDENLERI_TANIMLARI",
                TabloID = 299,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_KAPAMA_NEDENLERI_TANIMLARI_00 ON KAPAMA_NEDENLERI_TANIMLARI (Kpm_Guid)",
                },
                Fieldlar = {
                    new FieldV16("Kpm_Guid", SqlDbType.UniqueIdentifier, enum_SqliteDataType.BLOB),
                    new FieldV16("Kpm_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("Kpm_ismi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("Kpm_aciklama", SqlDbType.Text, enum_SqliteDataType.TEXT),
                },
            };
        }
        /// <summary>
        /// Describes CARI_HESAP_HAREKETLERI_OZET, keyed by the INTEGER cho_RECno. It carries three
        /// REAL Borc and Alacak pairs, prefixed cho_Ana_, cho_Alt_ and cho_Orj_, alongside code,
        /// project, cho_SrmMerkezi, firm, branch, year and period columns. Its TabloID 80000 opens
        /// a block with SIPARISLER_OZET at 80001 and STOK_HAREKETLERI_OZET at 80002.
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_CARI_HESAP_HAREKETLERI_OZET()
        {
            // Index 01 orders by cho_Cinsi, cho_CariKodu, cho_GrupNo and cho_HareketCins.
            // cho_MaliYil and cho_Donem are outside it, so a query for one code, group and year
            // seeks on the first three columns and filters the year row by row. The unique index
            // on cho_RECno turns a second insert with the same number into a constraint failure.
            // Each Borc and Alacak pair is REAL, so a derived value such as 0.3 − 0.1, which
            // yields 0.19999999999999998, should be rounded before it is compared with an exact
            // figure.
            return new TabloV16()
            {
                TabloAdi = "CARI_HESAP_HAREKETLERI_OZET",
                TabloID = 80000,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_CARI_HESAP_HAREKETLERI_OZET_00 ON CARI_HESAP_HAREKETLERI_OZET (cho_RECno)",
                    "CREATE INDEX IF NOT EXISTS NDX_CARI_HESAP_HAREKETLERI_OZET_01 ON CARI_HESAP_HAREKETLERI_OZET (cho_Cinsi,cho_CariKodu,cho_GrupNo,cho_HareketCins)",
                },
                Fieldlar = {
                    new FieldV16("cho_RECno", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cho_CariKodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cho_ProjeKodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cho_SrmMerkezi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("cho_Ana_Borc", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("cho_Ana_Alacak", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("cho_Alt_Borc", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("cho_Alt_Alacak", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("cho_Orj_Borc", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("cho_Orj_Alacak", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("cho_firmano", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cho_subeno", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cho_Cinsi", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cho_GrupNo", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cho_MaliYil", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cho_Donem", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("cho_HareketCins", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                },
            };
        }
        /// <summary>
        /// Mikro'nun siparişler tablosu -V16 (the order lines SiparislerSqlite and EvrakSqlite read)
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_SIPARISLER()
        {
            // Dates are TEXT as yyyy-MM-dd HH:mm:ss, so range filters on sip_teslim_tarih compare in date order.
            return new TabloV16()
            {
                TabloAdi = "SIPARISLER",
                TabloID = 21,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_SIPARISLER_00 ON SIPARISLER (sip_Guid)",
                    "CREATE INDEX IF NOT EXISTS NDX_SIPARISLER_01 ON SIPARISLER (sip_tip,sip_evrakno_seri,sip_evrakno_sira,sip_satirno)",
                    "CREATE INDEX IF NOT EXISTS NDX_SIPARISLER_02 ON SIPARISLER (sip_musteri_kod,sip_tip,sip_tarih)",
                },
                Fieldlar = {
                    new FieldV16("sip_Guid", SqlDbType.UniqueIdentifier, enum_SqliteDataType.BLOB),
                    new FieldV16("sip_RECno", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sip_firmano", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sip_subeno", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sip_tarih", SqlDbType.DateTime, enum_SqliteDataType.TEXT),
                    new FieldV16("sip_teslim_tarih", SqlDbType.DateTime, enum_SqliteDataType.TEXT),
                    new FieldV16("sip_tip", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sip_cins", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sip_evrakno_seri", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sip_evrakno_sira", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sip_satirno", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sip_belgeno", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sip_musteri_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sip_stok_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sip_b_fiyat", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sip_miktar", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sip_birim_pntr", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sip_teslim_miktar", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sip_tutar", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sip_iskonto_1", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sip_iskonto_2", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sip_iskonto_3", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sip_iskonto_4", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sip_iskonto_5", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sip_iskonto_6", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sip_vergi_pntr", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sip_vergi", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sip_aciklama", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sip_aciklama2", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sip_depono", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sip_OnaylayanKulNo", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sip_kapat_fl", SqlDbType.Bit, enum_SqliteDataType.INTEGER),
                    new FieldV16("sip_doviz_cinsi", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sip_doviz_kuru", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sip_opno", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sip_projekodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sip_stok_sormerk", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sip_parti_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sip_lot_no", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sip_Exp_Imp_Kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sip_teslimturu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                },
            };
        }
        /// <summary>
        /// Mikro'nun stok hareketleri tablosu -V16 (the stock lines StokHareketleriSqlite and EvrakSqlite read)
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_STOK_HAREKETLERI()
        {
            // Builds STOK_HAREKETLERI, which carries five indexes: the unique sth_Guid,
            // (sth_evrakno_seri, sth_evrakno_sira, sth_cins) for rows sharing those three values,
            // sth_fat_uid and sth_fat_recid_recno each on its own, and (sth_cari_kodu,
            // sth_evraktip). SQLite updates every index on each insert, so bulk loads cost more
            // here than into lightly indexed tables. sth_satirno is not in index 01, so ordering
            // rows by it needs a sort. sth_sip_uid has no index. sth_iskonto1 to 6 pair with the
            // INTEGER sth_isk_mas1 to 6.
            return new TabloV16()
            {
                TabloAdi = "STOK_HAREKETLERI",
                TabloID = 16,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_STOK_HAREKETLERI_00 ON STOK_HAREKETLERI (sth_Guid)",
                    "CREATE INDEX IF NOT EXISTS NDX_STOK_HAREKETLERI_01 ON STOK_HAREKETLERI (sth_evrakno_seri,sth_evrakno_sira,sth_cins)",
                    "CREATE INDEX IF NOT EXISTS NDX_STOK_HAREKETLERI_02 ON STOK_HAREKETLERI (sth_fat_uid)",
                    "CREATE INDEX IF NOT EXISTS NDX_STOK_HAREKETLERI_03 ON STOK_HAREKETLERI (sth_fat_recid_recno)",
                    "CREATE INDEX IF NOT EXISTS NDX_STOK_HAREKETLERI_04 ON STOK_HAREKETLERI (sth_cari_kodu,sth_evraktip)",
                },
                Fieldlar = {
                    new FieldV16("sth_Guid", SqlDbType.UniqueIdentifier, enum_SqliteDataType.BLOB),
                    new FieldV16("sth_RECno", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sth_firmano", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sth_subeno", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sth_tarih", SqlDbType.DateTime, enum_SqliteDataType.TEXT),
                    new FieldV16("sth_evraktip", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sth_cins", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sth_normal_iade", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sth_tip", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sth_evrakno_seri", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sth_evrakno_sira", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sth_satirno", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sth_belge_no", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sth_stok_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sth_cari_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sth_miktar", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sth_miktar2", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sth_birim_pntr", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sth_tutar", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sth_iskonto1", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sth_iskonto2", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sth_iskonto3", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sth_iskonto4", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sth_iskonto5", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sth_iskonto6", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sth_isk_mas1", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sth_isk_mas2", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sth_isk_mas3", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sth_isk_mas4", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sth_isk_mas5", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sth_isk_mas6", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sth_masraf1", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sth_masraf2", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sth_masraf3", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sth_masraf4", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sth_vergi_pntr", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sth_vergi", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sth_masraf_vergi", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sth_otv_vergi", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sth_otvtutari", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sth_oiv_vergi", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sth_oivtutari", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sth_aciklama", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sth_giris_depo_no", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sth_cikis_depo_no", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sth_har_doviz_cinsi", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sth_har_doviz_kuru", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sth_parti_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sth_lot_no", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sth_proje_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sth_stok_srm_merkezi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sth_isemri_gider_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sth_sip_uid", SqlDbType.UniqueIdentifier, enum_SqliteDataType.BLOB),
                    new FieldV16("sth_fat_uid", SqlDbType.UniqueIdentifier, enum_SqliteDataType.BLOB),
                    new FieldV16("sth_fat_recid_recno", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                },
            };
        }
        /// <summary>
        /// Mikro'nun depolar arası siparişler tablosu -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_DEPOLAR_ARASI_SIPARISLER()
        {
            // Builds DEPOLAR_ARASI_SIPARISLER. Index 01 over ssip_evrakno_seri, ssip_evrakno_sira
            // and ssip_satirno is not unique, but it returns the rows of one seri and sira already
            // in ssip_satirno order. Index 02 seeks by ssip_cikdepo, or by ssip_cikdepo and
            // ssip_girdepo together, while a filter on ssip_girdepo alone ordinarily cannot use
            // it. ssip_kapat_fl is Bit on the server and INTEGER here, so filters compare it with
            // 0 or 1. The two date columns are TEXT.
            return new TabloV16()
            {
                TabloAdi = "DEPOLAR_ARASI_SIPARISLER",
                TabloID = 41,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_DEPOLAR_ARASI_SIPARISLER_00 ON DEPOLAR_ARASI_SIPARISLER (ssip_Guid)",
                    "CREATE INDEX IF NOT EXISTS NDX_DEPOLAR_ARASI_SIPARISLER_01 ON DEPOLAR_ARASI_SIPARISLER (ssip_evrakno_seri,ssip_evrakno_sira,ssip_satirno)",
                    "CREATE INDEX IF NOT EXISTS NDX_DEPOLAR_ARASI_SIPARISLER_02 ON DEPOLAR_ARASI_SIPARISLER (ssip_cikdepo,ssip_girdepo)",
                },
                Fieldlar = {
                    new FieldV16("ssip_Guid", SqlDbType.UniqueIdentifier, enum_SqliteDataType.BLOB),
                    new FieldV16("ssip_tarih", SqlDbType.DateTime, enum_SqliteDataType.TEXT),
                    new FieldV16("ssip_teslim_tarih", SqlDbType.DateTime, enum_SqliteDataType.TEXT),
                    new FieldV16("ssip_evrakno_seri", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("ssip_evrakno_sira", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("ssip_satirno", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("ssip_stok_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("ssip_miktar", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("ssip_teslim_miktar", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("ssip_b_fiyat", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("ssip_tutar", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("ssip_birim_pntr", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("ssip_aciklama", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("ssip_girdepo", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("ssip_cikdepo", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("ssip_kapat_fl", SqlDbType.Bit, enum_SqliteDataType.INTEGER),
                },
            };
        }
        /// <summary>
        /// Mikro'nun kasalar tablosu -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_KASALAR()
        {
            // Builds KASALAR, keyed by the unique text kas_kod. kas_tip, kas_doviz_cinsi and
            // kas_firma_no are unindexed INTEGER columns. The spelling kas_firma_no, with an
            // underscore, differs from cha_firmano and ctm_firmano elsewhere, which matters when
            // filters or joins on that column are written by hand. cha_kasa_hizkod in
            // CARI_HESAP_HAREKETLERI is TEXT, the same type as kas_kod.
            return new TabloV16()
            {
                TabloAdi = "KASALAR",
                TabloID = 56,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_KASALAR_00 ON KASALAR (kas_kod)",
                },
                Fieldlar = {
                    new FieldV16("kas_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("kas_isim", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("kas_tip", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("kas_doviz_cinsi", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("kas_firma_no", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                },
            };
        }
        /// <summary>
        /// Mikro'nun bankalar tablosu -V16 (the company's bank accounts)
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_BANKALAR()
        {
            // Builds BANKALAR with the same shape as KASALAR plus a ban_sube text column: a unique
            // text ban_kod, a name, and the INTEGER ban_doviz_cinsi and ban_firma_no without
            // indexes. Code that treats the two tables alike must map kas_isim to ban_ismi, since
            // the name columns are spelled differently. A duplicate ban_kod is refused at insert,
            // while a NULL ban_kod is not.
            return new TabloV16()
            {
                TabloAdi = "BANKALAR",
                TabloID = 57,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_BANKALAR_00 ON BANKALAR (ban_kod)",
                },
                Fieldlar = {
                    new FieldV16("ban_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("ban_ismi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("ban_sube", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("ban_doviz_cinsi", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("ban_firma_no", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                },
            };
        }
        /// <summary>
        /// The country's banks, their cities and branches, for cheques -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_TCMB_BANKA_SUBELERI()
        {
            // Builds TCMB_BANKA_SUBELERI, which has no unique index. Its only index seeks by
            // tcmb_banka_kodu, optionally with tcmb_il_kodu, so listing one bank's rows for one
            // tcmb_il_kodu is a seek, while a search by tcmb_sube_kodu alone scans. All six
            // columns are TEXT, including the codes, so '06' and '6' are different values, and
            // lookups must keep any stored leading zeros. Nothing in the schema rejects a repeated
            // row.
            return new TabloV16()
            {
                TabloAdi = "TCMB_BANKA_SUBELERI",
                TabloID = 58,
                Indexler = {
                    "CREATE INDEX IF NOT EXISTS NDX_TCMB_BANKA_SUBELERI_00 ON TCMB_BANKA_SUBELERI (tcmb_banka_kodu,tcmb_il_kodu)",
                },
                Fieldlar = {
                    new FieldV16("tcmb_banka_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("tcmb_banka_adi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("tcmb_il_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("tcmb_il_adi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("tcmb_sube_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("tcmb_sube_adi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                },
            };
        }
        /// <summary>
        /// Mikro'nun projeler tablosu -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_PROJELER()
        {
            // Builds PROJELER, keyed by the unique text pro_kodu, with pro_adi and
            // pro_musterikodu. pro_musterikodu has no index, so listing the rows for one
            // pro_musterikodu scans the table. cha_projekodu, sip_projekodu, sth_proje_kodu,
            // cho_ProjeKodu, so_ProjeKodu, sho_ProjeKodu and Fenvelia_proje_kodu are all TEXT, so
            // each can be joined to pro_kodu as text.
            return new TabloV16()
            {
                TabloAdi = "PROJELER",
                TabloID = 59,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_PROJELER_00 ON PROJELER (pro_kodu)",
                },
                Fieldlar = {
                    new FieldV16("pro_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("pro_adi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("pro_musterikodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                },
            };
        }
        /// <summary>
        /// Mikro'nun sorumluluk merkezleri tablosu -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_SORUMLULUK_MERKEZLERI()
        {
            // Builds SORUMLULUK_MERKEZLERI, keyed by the unique text som_kod, with som_isim. Text
            // columns elsewhere with srm or sorumluluk in their names, such as cha_srmrkkodu,
            // cha_karsisrmrkkodu, sip_stok_sormerk, sth_stok_srm_merkezi, cho_SrmMerkezi and
            // Fenvelia_sorumluluk_merkezi_kodu, are spelled several ways. A join to som_kod has to
            // name each one exactly, because SQLite rejects a misspelled column with a no such
            // column error when the statement is prepared.
            return new TabloV16()
            {
                TabloAdi = "SORUMLULUK_MERKEZLERI",
                TabloID = 60,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_SORUMLULUK_MERKEZLERI_00 ON SORUMLULUK_MERKEZLERI (som_kod)",
                },
                Fieldlar = {
                    new FieldV16("som_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("som_isim", SqlDbType.Text, enum_SqliteDataType.TEXT),
                },
            };
        }
        /// <summary>
        /// Mikro'nun şubeler tablosu -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_SUBELER()
        {
            // Builds SUBELER, a two-column table keyed by the unique INTEGER Sube_no. The
            // capitalised Sube_ prefix still matches sube_no in queries, since SQLite column names
            // are case-insensitive. INTEGER columns named *_subeno in other tables here, such as
            // cha_subeno, dep_subeno and sth_subeno, have the same type, so joining them to
            // Sube_no compares numbers.
            return new TabloV16()
            {
                TabloAdi = "SUBELER",
                TabloID = 61,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_SUBELER_00 ON SUBELER (Sube_no)",
                },
                Fieldlar = {
                    new FieldV16("Sube_no", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("Sube_adi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                },
            };
        }
        /// <summary>
        /// Mikro'nun firmalar tablosu -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_FIRMALAR()
        {
            // Builds FIRMALAR, keyed by the unique INTEGER fir_sirano, with fir_unvan as text. The
            // INTEGER *_firmano and *_firma_no columns of other tables share its type, so joins to
            // fir_sirano compare numbers and can probe this unique index once per row.
            return new TabloV16()
            {
                TabloAdi = "FIRMALAR",
                TabloID = 62,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_FIRMALAR_00 ON FIRMALAR (fir_sirano)",
                },
                Fieldlar = {
                    new FieldV16("fir_sirano", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("fir_unvan", SqlDbType.Text, enum_SqliteDataType.TEXT),
                },
            };
        }
        /// <summary>
        /// Mikro'nun ödeme planları tablosu -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_ODEME_PLANLARI()
        {
            // Builds ODEME_PLANLARI, keyed by the unique INTEGER odp_no, with odp_adi.
            // cari_odemeplan_no in CARI_HESAPLAR and sfiyat_odemeplan in
            // STOK_SATIS_FIYAT_LISTELERI are INTEGER as well. Because sfiyat_odemeplan is the last
            // column of the price index, a price lookup that fixes stock, list and depot can also
            // seek on it before any join to this table.
            return new TabloV16()
            {
                TabloAdi = "ODEME_PLANLARI",
                TabloID = 63,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_ODEME_PLANLARI_00 ON ODEME_PLANLARI (odp_no)",
                },
                Fieldlar = {
                    new FieldV16("odp_no", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("odp_adi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                },
            };
        }
        /// <summary>
        /// Mikro'nun hizmet (masraf) hesapları tablosu -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_HIZMET_HESAPLARI()
        {
            // Builds HIZMET_HESAPLARI, keyed by the unique text hiz_kod. hiz_tip is mapped as Text
            // and TEXT, unlike every other *_tip and *_tipi column here, which is INTEGER, so its
            // values compare as strings: '1' and '01' differ. hiz_sinif_kodu and hiz_grup_kodu are
            // unindexed text. cha_kasa_hizkod in CARI_HESAP_HAREKETLERI is TEXT and can be joined
            // to hiz_kod.
            return new TabloV16()
            {
                TabloAdi = "HIZMET_HESAPLARI",
                TabloID = 64,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_HIZMET_HESAPLARI_00 ON HIZMET_HESAPLARI (hiz_kod)",
                },
                Fieldlar = {
                    new FieldV16("hiz_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("hiz_isim", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("hiz_tip", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("hiz_sinif_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("hiz_grup_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                },
            };
        }
        /// <summary>
        /// Mikro'nun ihracat dosyaları tablosu -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_IHRACAT_DOSYALARI()
        {
            // Builds IHRACAT_DOSYALARI with three text columns and a unique index on ihr_kodu.
            // ihr_Satici is not indexed, so lookups by it scan the table. sip_Exp_Imp_Kodu in
            // SIPARISLER is TEXT, the same type as ihr_kodu and ith_kodu.
            return new TabloV16()
            {
                TabloAdi = "IHRACAT_DOSYALARI",
                TabloID = 65,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_IHRACAT_DOSYALARI_00 ON IHRACAT_DOSYALARI (ihr_kodu)",
                },
                Fieldlar = {
                    new FieldV16("ihr_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("ihr_ismi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("ihr_Satici", SqlDbType.Text, enum_SqliteDataType.TEXT),
                },
            };
        }
        /// <summary>
        /// Mikro'nun ithalat dosyaları tablosu -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_ITHALAT_DOSYALARI()
        {
            // Builds ITHALAT_DOSYALARI with the unique ith_kodu and ith_ismi, two columns only,
            // where IHRACAT_DOSYALARI also has ihr_Satici. Each uniqueness rule covers only its
            // own table, so nothing in either schema keeps a code from appearing both as an
            // ith_kodu and as an ihr_kodu.
            return new TabloV16()
            {
                TabloAdi = "ITHALAT_DOSYALARI",
                TabloID = 66,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_ITHALAT_DOSYALARI_00 ON ITHALAT_DOSYALARI (ith_kodu)",
                },
                Fieldlar = {
                    new FieldV16("ith_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("ith_ismi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                },
            };
        }
        /// <summary>
        /// Mikro'nun teslim türleri tablosu -V16
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_TESLIM_TURLERI()
        {
            // Builds TESLIM_TURLERI with the unique tslt_kod and tslt_ismi. sip_teslimturu in
            // SIPARISLER is TEXT and is not among the SIPARISLER index columns, so listing
            // SIPARISLER rows for one tslt_kod scans SIPARISLER.
            return new TabloV16()
            {
                TabloAdi = "TESLIM_TURLERI",
                TabloID = 67,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_TESLIM_TURLERI_00 ON TESLIM_TURLERI (tslt_kod)",
                },
                Fieldlar = {
                    new FieldV16("tslt_kod", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("tslt_ismi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                },
            };
        }
        /// <summary>
        /// Describes SIPARISLER_OZET, keyed by the INTEGER so_RECno. It carries two triples of REAL
        /// totals, so_Talep* and so_Temin* (Miktar, Karsilanan, Kapanan), placed by so_Tipi,
        /// so_Kodu, so_Depo, so_firmano, so_subeno, so_MaliYil, so_Donem and so_HareketCins.
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_SIPARISLER_OZET()
        {
            // Index 01 runs so_Tipi, so_Kodu, so_Depo, so_HareketCins. A query that fixes the
            // first two seeks on both for every so_Depo, and adding so_Depo narrows further.
            // so_MaliYil and so_Donem are outside the index and filter the rows found by the seek.
            // so_Kodu is TEXT while so_Depo is INTEGER. The six totals are REAL, so any value
            // derived from them, such as 1.1 * 3, which yields 3.3000000000000003, should be
            // rounded before a test against an exact figure.
            return new TabloV16()
            {
                TabloAdi = "SIPARISLER_OZET",
                TabloID = 80001,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_SIPARISLER_OZET_00 ON SIPARISLER_OZET (so_RECno)",
                    "CREATE INDEX IF NOT EXISTS NDX_SIPARISLER_OZET_01 ON SIPARISLER_OZET (so_Tipi,so_Kodu,so_Depo,so_HareketCins)",
                },
                Fieldlar = {
                    new FieldV16("so_RECno", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("so_Kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("so_SrmMerkezi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("so_ProjeKodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("so_TalepMiktar", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("so_TalepKarsilanan", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("so_TalepKapanan", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("so_TeminMiktar", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("so_TeminKarsilanan", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("so_TeminKapanan", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("so_firmano", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("so_subeno", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("so_Tipi", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("so_Depo", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("so_MaliYil", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("so_Donem", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("so_HareketCins", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                },
            };
        }
        /// <summary>
        /// Describes STOK_HAREKETLERI_OZET, keyed by the INTEGER sho_RECno. It holds thirty-two
        /// REAL totals for a sho_StokKodu, sho_Depo, sho_MaliYil and sho_Donem, in groups of four
        /// (Giris, GirisIade, Cikis, CikisIade): two unprefixed groups, the second suffixed _2,
        /// then Maliyet and Belge groups, each split into Ana, Alt and Orj.
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo_STOK_HAREKETLERI_OZET()
        {
            // Index 01 runs sho_StokKodu, sho_Depo, sho_MaliYil, sho_Donem, sho_HareketCins. One
            // stock in one sho_Depo and year seeks on three columns. A total for one stock and
            // year across all sho_Depo values seeks on sho_StokKodu and, with sho_Depo left open,
            // ordinarily filters sho_MaliYil row by row. Adding many of the REAL columns
            // accumulates rounding, so totals are best compared after rounding to the precision
            // needed. The unique INTEGER sho_RECno rejects a duplicate number.
            return new TabloV16()
            {
                TabloAdi = "STOK_HAREKETLERI_OZET",
                TabloID = 80002,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX_STOK_HAREKETLERI_OZET_00 ON STOK_HAREKETLERI_OZET (sho_RECno)",
                    "CREATE INDEX IF NOT EXISTS NDX_STOK_HAREKETLERI_OZET_01 ON STOK_HAREKETLERI_OZET (sho_StokKodu,sho_Depo,sho_MaliYil,sho_Donem,sho_HareketCins)",
                },
                Fieldlar = {
                    new FieldV16("sho_RECno", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sho_StokKodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sho_SrmMerkezi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sho_ProjeKodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("sho_GirisNormal", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_GirisIade", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_CikisNormal", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_CikisIade", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_GirisNormal_2", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_GirisIade_2", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_CikisNormal_2", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_CikisIade_2", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_Maliyet_Ana_Giris", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_Maliyet_Ana_GirisIade", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_Maliyet_Ana_Cikis", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_Maliyet_Ana_CikisIade", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_Maliyet_Alt_Giris", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_Maliyet_Alt_GirisIade", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_Maliyet_Alt_Cikis", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_Maliyet_Alt_CikisIade", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_Maliyet_Orj_Giris", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_Maliyet_Orj_GirisIade", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_Maliyet_Orj_Cikis", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_Maliyet_Orj_CikisIade", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_Belge_Ana_Giris", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_Belge_Ana_GirisIade", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_Belge_Ana_Cikis", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_Belge_Ana_CikisIade", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_Belge_Alt_Giris", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_Belge_Alt_GirisIade", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_Belge_Alt_Cikis", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_Belge_Alt_CikisIade", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_Belge_Orj_Giris", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_Belge_Orj_GirisIade", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_Belge_Orj_Cikis", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_Belge_Orj_CikisIade", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("sho_firmano", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sho_subeno", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sho_Depo", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sho_MaliYil", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sho_Donem", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("sho_HareketCins", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                },
            };
        }
        /// <summary>
        /// Fenvelia_veri_tipi leads both non-unique indexes, so each kind of row is read by filtering
        /// on it first; index 02 then narrows by customer and promotion code.
        /// </summary>
        public static TabloV16 Get_MikroV16_Tablo__FENVELIA_GENEL()
        {
            // zyrt-style dates here, Fenvelia_create_date, Fenvelia_lastupdate_date and Fenvelia_tarih,
            // are TEXT, so ordering by them follows string comparison. Fenvelia_tablo_kayit_rec_no
            // is a UniqueIdentifier stored as BLOB, not an integer.
            return new TabloV16()
            {
                TabloAdi = "_FENVELIA_GENEL",
                TabloID = 99992,
                Indexler = {
                    "CREATE UNIQUE INDEX IF NOT EXISTS NDX__FENVELIA_GENEL_00 ON _FENVELIA_GENEL (Fenvelia_id)",
                    "CREATE INDEX IF NOT EXISTS NDX__FENVELIA_GENEL_01 ON _FENVELIA_GENEL (Fenvelia_veri_tipi)",
                    "CREATE INDEX IF NOT EXISTS NDX__FENVELIA_GENEL_02 ON _FENVELIA_GENEL (Fenvelia_veri_tipi,Fenvelia_cari_kodu,Fenvelia_promosyon_kodu)",
                },
                Fieldlar = {
                    new FieldV16("Fenvelia_id", SqlDbType.UniqueIdentifier, enum_SqliteDataType.BLOB),
                    new FieldV16("Fenvelia_tablo_kayit_rec_no", SqlDbType.UniqueIdentifier, enum_SqliteDataType.BLOB),
                    new FieldV16("Fenvelia_kullanici_adi", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("Fenvelia_cari_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("Fenvelia_stok_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("Fenvelia_parti_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("Fenvelia_temsilci_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("Fenvelia_promosyon_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("Fenvelia_proje_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("Fenvelia_sorumluluk_merkezi_kodu", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("Fenvelia_aciklama1", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("Fenvelia_aciklama2", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("Fenvelia_aciklama3", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("Fenvelia_aciklama4", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("Fenvelia_aciklama5", SqlDbType.Text, enum_SqliteDataType.TEXT),
                    new FieldV16("Fenvelia_firmano", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("Fenvelia_subeno", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("Fenvelia_veri_tipi", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("Fenvelia_tablo_id", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("Fenvelia_lot_no", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("Fenvelia_beden_no", SqlDbType.Int, enum_SqliteDataType.INTEGER),
                    new FieldV16("Fenvelia_miktar1", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("Fenvelia_miktar2", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("Fenvelia_miktar3", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("Fenvelia_miktar4", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("Fenvelia_miktar5", SqlDbType.Float, enum_SqliteDataType.REAL),
                    new FieldV16("Fenvelia_create_date", SqlDbType.DateTime, enum_SqliteDataType.TEXT),
                    new FieldV16("Fenvelia_lastupdate_date", SqlDbType.DateTime, enum_SqliteDataType.TEXT),
                    new FieldV16("Fenvelia_tarih", SqlDbType.DateTime, enum_SqliteDataType.TEXT),
                },
            };
        }
    }
}
