/*
 * Read-only queries over the local SQLite stock tables: stock cards, color and size definitions,
 * filtered stock lists, depot, order and in-transit quantities, and unit prices. Each query
 * creates its own command on AppBase.GetDbConnectionSync(), binds values as parameters and runs in
 * a try with an empty catch, so a failure yields the method's default result. Quantities share one
 * path: DepoMiktari wraps MiktarIfadesi's signed sum and passes it to Skaler, which binds only
 * @sto_kod, @depo, @parti and @lot. GetFiyatFromMultiSource chains the price sources in caller
 * order, and every source converts first-unit prices with BirimeCevir.
 */
using System;
using System.Collections.Generic;
using Fenvelia.Mikro.BedenHareketleri;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Stoklar.FiyatListeleri;
using Fenvelia.Mikro.Stoklar.StokBedenTanimlari;
using Fenvelia.Mikro.Stoklar.StokRenkleri;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Vergiler;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.Stoklar
{
    public static class StokSqlite
    {
        /// <summary>
        /// ReadStok reads these columns by position (0 is sto_kod, 50 is
        /// sto_KasadaTaksitlenebilir_fl). Adding or moving a column here means adding or moving it
        /// in ReadStok at the same index; otherwise every later field gets the wrong value.
        /// </summary>
        private const string StokKolonlari = "sto_kod,sto_isim,sto_kisa_ismi,sto_yabanci_isim,sto_birim1_ad,sto_birim2_ad,sto_birim3_ad,sto_birim4_ad,sto_renk_kodu,sto_beden_kodu,sto_anagrup_kod,sto_altgrup_kod,sto_yer_kod,sto_uretici_kodu,sto_reyon_kodu,sto_marka_kodu,sto_sektor_kodu,sto_kategori_kodu,sto_birim1_katsayi,sto_birim1_agirlik,sto_birim1_en,sto_birim1_boy,sto_birim1_yukseklik,sto_birim1_dara,sto_birim2_katsayi,sto_birim2_agirlik,sto_birim2_en,sto_birim2_boy,sto_birim2_yukseklik,sto_birim2_dara,sto_birim3_katsayi,sto_birim3_agirlik,sto_birim3_en,sto_birim3_boy,sto_birim3_yukseklik,sto_birim3_dara,sto_birim4_katsayi,sto_birim4_agirlik,sto_birim4_en,sto_birim4_boy,sto_birim4_yukseklik,sto_birim4_dara,sto_detay_takip,sto_toptan_vergi_yeni,sto_perakende_vergi_yeni,sto_bedenli_takip,sto_renkDetayli,sto_malkabul_dursun,sto_satis_dursun,sto_siparis_dursun,sto_KasadaTaksitlenebilir_fl";

        //  ==============================  STOK  ==============================//

        /// <summary>
        /// Stok karti; satir vergisi toptan / perakende vergi pointer'indan, birimi 1. Bulunamazsa kodu bos bir Stok.
        /// </summary>
        public static Stok GetStok(string sto_kod, enum_toptan_perakende toptan_perakende = enum_toptan_perakende.Toptan)
        {
            // Starts as an empty Stok so that an unknown code or a failed query still returns an
            // object; ReadStok replaces it only when a row is found.
            Stok stok = new Stok();
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = "SELECT " + StokKolonlari + " FROM STOKLAR WHERE sto_kod=@sto_kod";
                    command.Parameters.AddWithValue("@sto_kod", sto_kod ?? "");

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    if (sqliteReader.Read())
                    {
                        stok = ReadStok(sqliteReader);
                    }
                    sqliteReader.Close();
                }
            }
            catch { }
            // Runs after the try, so these values are also set on the empty Stok returned for an
            // unknown code. Perakende picks the retail tax pointer; any other value, including the
            // default Toptan, picks the wholesale one.
            stok.ekleme_bilgileri.vergi_pntr = toptan_perakende == enum_toptan_perakende.Perakende ? stok.sto_perakende_vergi_yeni : stok.sto_toptan_vergi_yeni;
            stok.ekleme_bilgileri.sth_birim_pntr = 1;
            stok.ekleme_bilgileri.BirimFiyat.BirimPntr = 1;
            return stok;
        }

        public static STOK_BEDEN_TANIMLARI GetStokBedenTanimi(string bdn_kodu)
        {
            STOK_BEDEN_TANIMLARI tanim = new STOK_BEDEN_TANIMLARI();
            string kolonlar = "bdn_kodu,bdn_ismi";
            // Builds bdn_kodu,bdn_ismi,bdn_kirilim_1,... up to the class constant, so the SELECT
            // and the reading loop below stay in step with KirilimSayisi.
            for (int i = 1; i <= STOK_BEDEN_TANIMLARI.KirilimSayisi; i++) kolonlar += ",bdn_kirilim_" + i;
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = "SELECT " + kolonlar + " FROM STOK_BEDEN_TANIMLARI WHERE bdn_kodu=@kod";
                    command.Parameters.AddWithValue("@kod", bdn_kodu ?? "");
                    SqliteDataReader r = command.ExecuteReader();
                    if (r.Read())
                    {
                        tanim.bdn_kodu = r.GetSafeString(0);
                        tanim.bdn_ismi = r.GetSafeString(1);
                        // Reader column i+1 holds break-down i because columns 0 and 1 are the
                        // code and the name: break-down 1 is read from index 2 and the last one
                        // from index KirilimSayisi+1.
                        for (int i = 1; i <= STOK_BEDEN_TANIMLARI.KirilimSayisi; i++) tanim.SetKirilim(i, r.GetSafeString(i + 1));
                    }
                    r.Close();
                }
            }
            catch { }
            return tanim;
        }

        public static STOK_RENK_TANIMLARI GetStokRenkTanimi(string rnk_kodu)
        {
            STOK_RENK_TANIMLARI tanim = new STOK_RENK_TANIMLARI();
            string kolonlar = "rnk_kodu,rnk_ismi";
            // Same layout as the size definition: rnk_kirilim_1 comes from column 2 and
            // rnk_kirilim_60 from column 61.
            for (int i = 1; i <= STOK_RENK_TANIMLARI.KirilimSayisi; i++) kolonlar += ",rnk_kirilim_" + i;
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = "SELECT " + kolonlar + " FROM STOK_RENK_TANIMLARI WHERE rnk_kodu=@kod";
                    command.Parameters.AddWithValue("@kod", rnk_kodu ?? "");
                    SqliteDataReader r = command.ExecuteReader();
                    if (r.Read())
                    {
                        tanim.rnk_kodu = r.GetSafeString(0);
                        tanim.rnk_ismi = r.GetSafeString(1);
                        for (int i = 1; i <= STOK_RENK_TANIMLARI.KirilimSayisi; i++) tanim.SetKirilim(i, r.GetSafeString(i + 1));
                    }
                    r.Close();
                }
            }
            catch { }
            return tanim;
        }

        /// <summary>
        /// Returns "" when the stock is missing or the query fails, because StokString swallows the
        /// error.
        /// </summary>
        public static string GetMensei(string sto_kod) { return StokString("sto_mensei", sto_kod); }

        /// <summary>
        /// 0 yerli, 1 yabanci mal
        /// </summary>
        public static int GetYerliYabanci(string sto_kod) { return (int)StokDouble("sto_yerli_yabanci", sto_kod); }

        /// <summary>
        /// Any non-zero value counts as true; a missing stock or a failed query reads as 0 and
        /// gives false.
        /// </summary>
        public static bool GetTasfiyede(string sto_kod) { return StokDouble("sto_tasfiyede", sto_kod) != 0; }

        /// <summary>
        /// Same rule as GetTasfiyede: non-zero is true, and a missing stock gives false.
        /// </summary>
        public static bool GetFranchiseSiparisDursun(string sto_kod) { return StokDouble("sto_franchise_siparis_dursun", sto_kod) != 0; }

        /// <summary>
        /// Stok bu gun (DayOfWeek numarasi, 0 pazar) siparis verilebilir mi: sto_siparis_gunleri virgulle ayrilmis gun
        /// numaralaridir, bos ise her gun.
        /// </summary>
        public static bool GetSiparisGunu(string sto_kod, int gun)
        {
            // An empty or blank list allows every day. Otherwise each comma-separated part is
            // trimmed and compared as text with gun: for "1, 3,5" and gun 3 the part " 3" trims to
            // "3" and matches, while gun 2 matches nothing and gives false. A missing stock also
            // reads as "" and so allows every day.
            string gunler = StokString("sto_siparis_gunleri", sto_kod).Trim();
            if (gunler == "") return true;
            foreach (string parca in gunler.Split(','))
            {
                if (parca.Trim() == gun.ToString()) return true;
            }
            return false;
        }

        //  ==============================  LISTELER  ==============================//

        /// <summary>
        /// Stok secimi listesi. Arama kod, isim, kisa ve yabanci isimde (barkodlarda_ara ise barkodda da) aranir.
        /// secenek ana gruba (ve alt gruba), ureticiye, reyona, markaya, kategoriye, sektore gore aktif_grup ile suzer;
        /// aktif_grup ve aktif_alt_grup virgulle ayrilmis kodlardir (bos alt grup hepsi demektir).
        /// calistigi_stoklar ise yalniz carinin daha once hareket gordugu stoklar gelir.
        /// </summary>
        public static List<StokListItem> GetStokListItems(string arama, enum_StokListelemeSecenekleri secenek, string aktif_grup, string aktif_alt_grup, enum_StokListelemeWebSayfasinaGonderilecek web, bool barkodlarda_ara, enum_StokSiralamaSekli siralama, enum_GenelEvrakTipleri evrak_tipi, enum_toptan_perakende toptan_perakende, bool calistigi_stoklar, string cari_kod)
        {
            // Passes the whole search text as one word, so "vida M8" must appear as a single
            // substring; the full-text variant splits it instead.
            return StokListesi(new string[] { arama ?? "" }, secenek, aktif_grup, aktif_alt_grup, web, barkodlarda_ara, siralama, toptan_perakende, calistigi_stoklar, cari_kod);
        }

        /// <summary>
        /// GetStokListItems gibi; arama bosluklarla kelimelere bolunur ve her kelime (herhangi bir alanda) gecmelidir.
        /// </summary>
        public static List<StokListItem> GetStokListItemsWithFullText(string arama, enum_StokListelemeSecenekleri secenek, string aktif_grup, string aktif_alt_grup, enum_StokListelemeWebSayfasinaGonderilecek web, bool barkodlarda_ara, enum_StokSiralamaSekli siralama, enum_GenelEvrakTipleri evrak_tipi, enum_toptan_perakende toptan_perakende, bool calistigi_stoklar, string cari_kod)
        {
            // RemoveEmptyEntries drops runs of spaces, so "  vida   M8 " gives two words; an empty
            // or all-space search gives no words and therefore no text filter.
            return StokListesi((arama ?? "").Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries), secenek, aktif_grup, aktif_alt_grup, web, barkodlarda_ara, siralama, toptan_perakende, calistigi_stoklar, cari_kod);
        }

        /// <summary>
        /// " IN (@ad0,@ad1,...)" for the comma-separated codes, each code a parameter of the command; an empty
        /// text is one empty code.
        /// </summary>
        internal static string KodListesi(SqliteCommand command, string ad, string kodlar)
        {
            // Example: ad "@grup" and kodlar "A,B" add @grup0=A and @grup1=B and return " IN
            // (@grup0,@grup1)". Codes are not trimmed, so "A, B" looks for " B". Names come from a
            // running count that restarts at 0 on every call, so each call on the same command
            // needs its own prefix.
            List<string> adlar = new List<string>();
            foreach (string kod in (kodlar ?? "").Split(','))
            {
                command.Parameters.AddWithValue(ad + adlar.Count, kod);
                adlar.Add(ad + adlar.Count);
            }
            return " IN (" + string.Join(",", adlar) + ")";
        }

        private static List<StokListItem> StokListesi(string[] kelimeler, enum_StokListelemeSecenekleri secenek, string aktif_grup, string aktif_alt_grup, enum_StokListelemeWebSayfasinaGonderilecek web, bool barkodlarda_ara, enum_StokSiralamaSekli siralama, enum_toptan_perakende toptan_perakende, bool calistigi_stoklar, string cari_kod)
        {
            List<StokListItem> result = new List<StokListItem>();
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // WHERE 1=1 lets every optional filter below start with " AND " without
                    // tracking whether it is the first.
                    string sorgu = "SELECT sto_kod,sto_isim,sto_kisa_ismi,sto_yabanci_isim,sto_birim1_ad,sto_marka_kodu,sto_al_sip_birim,sto_toptan_vergi_yeni,sto_perakende_vergi_yeni FROM STOKLAR WHERE 1=1";
                    // k counts only the words actually used, so parameter names stay consecutive
                    // (@kelime0, @kelime1, ...) even when empty words are skipped.
                    int k = 0;
                    foreach (string kelime in kelimeler)
                    {
                        if (kelime == "") continue;
                        string p = "@kelime" + k++;
                        // Each word must be found in at least one field, and the words are joined
                        // with AND: for "VIDA" and "M8" a stock needs both substrings, possibly in
                        // different fields. The barcode test looks for the same word in any
                        // barcode of the stock.
                        sorgu += " AND (UPPER(sto_kod) LIKE " + p + " OR UPPER(sto_isim) LIKE " + p + " OR UPPER(sto_kisa_ismi) LIKE " + p + " OR UPPER(sto_yabanci_isim) LIKE " + p +
                            (barkodlarda_ara ? " OR EXISTS (SELECT 1 FROM BARKOD_TANIMLARI WHERE bar_stokkodu=sto_kod AND UPPER(bar_kodu) LIKE " + p + ")" : "") + ")";
                        // The upper-cased word is wrapped in % so LIKE matches it anywhere in the
                        // field.
                        command.Parameters.AddWithValue(p, "%" + kelime.ToUpper() + "%");
                    }
                    // Built before the switch because every grouped option uses the same IN list;
                    // for options without a group filter the @grup parameters are added but not
                    // referenced by the SQL.
                    string liste = KodListesi(command, "@grup", aktif_grup);
                    switch (secenek)
                    {
                        case enum_StokListelemeSecenekleri.Ana_Gruplara_Gore:
                            // The main group must be in aktif_grup. The sub group test is skipped
                            // when aktif_alt_grup is empty (@alt_grup=''); otherwise
                            // sto_altgrup_kod must be in the sub group list. Example: aktif_grup
                            // "01" with aktif_alt_grup "" lists every stock of main group 01,
                            // whatever its sub group.
                            sorgu += " AND sto_anagrup_kod" + liste + " AND (@alt_grup='' OR sto_altgrup_kod" + KodListesi(command, "@alt_grup", aktif_alt_grup) + ")";
                            break;
                        case enum_StokListelemeSecenekleri.Ureticilere_Gore: sorgu += " AND sto_uretici_kodu" + liste; break;
                        case enum_StokListelemeSecenekleri.Reyonlara_Gore: sorgu += " AND sto_reyon_kodu" + liste; break;
                        case enum_StokListelemeSecenekleri.Markalara_Gore: sorgu += " AND sto_marka_kodu" + liste; break;
                        case enum_StokListelemeSecenekleri.Kategorilere_Gore: sorgu += " AND sto_kategori_kodu" + liste; break;
                        case enum_StokListelemeSecenekleri.Sektorlere_Gore: sorgu += " AND sto_sektor_kodu" + liste; break;
                    }
                    // Added after the SQL text is built; parameters are matched by name, so the
                    // order of adding does not matter. It is bound for every option, though only
                    // the main-group filter reads it.
                    command.Parameters.AddWithValue("@alt_grup", aktif_alt_grup ?? "");
                    // Gonderilecekler needs the flag to be exactly 1, while Gonderilmeyecekler
                    // treats NULL like 0. Any other value adds no web filter.
                    if (web == enum_StokListelemeWebSayfasinaGonderilecek.Gonderilecekler) sorgu += " AND sto_webe_gonderilecek_fl=1";
                    if (web == enum_StokListelemeWebSayfasinaGonderilecek.Gonderilmeyecekler) sorgu += " AND IFNULL(sto_webe_gonderilecek_fl,0)=0";
                    if (calistigi_stoklar)
                    {
                        // Keeps only stocks with at least one movement for this cari, of any type
                        // or date. A null cari_kod is bound as "" and so matches only movements
                        // with an empty cari code.
                        sorgu += " AND EXISTS (SELECT 1 FROM STOK_HAREKETLERI WHERE sth_stok_kod=sto_kod AND sth_cari_kodu=@cari_kod)";
                        command.Parameters.AddWithValue("@cari_kod", cari_kod ?? "");
                    }
                    // Every ordering ends with sto_kod, so stocks with equal sort keys still come
                    // out in a fixed order; values not listed fall back to plain code order.
                    switch (siralama)
                    {
                        case enum_StokSiralamaSekli.stok_ismi: sorgu += " ORDER BY sto_isim,sto_kod"; break;
                        case enum_StokSiralamaSekli.ana_alt_grup: sorgu += " ORDER BY sto_anagrup_kod,sto_altgrup_kod,sto_kod"; break;
                        case enum_StokSiralamaSekli.uretici: sorgu += " ORDER BY sto_uretici_kodu,sto_kod"; break;
                        case enum_StokSiralamaSekli.reyon: sorgu += " ORDER BY sto_reyon_kodu,sto_kod"; break;
                        case enum_StokSiralamaSekli.marka: sorgu += " ORDER BY sto_marka_kodu,sto_kod"; break;
                        case enum_StokSiralamaSekli.kategori: sorgu += " ORDER BY sto_kategori_kodu,sto_kod"; break;
                        default: sorgu += " ORDER BY sto_kod"; break;
                    }
                    command.CommandText = sorgu;

                    SqliteDataReader r = command.ExecuteReader();
                    while (r.Read())
                    {
                        StokListItem item = new StokListItem();
                        item.sto_kod = r.GetSafeString(0);
                        item.sto_isim = r.GetSafeString(1);
                        item.sto_kisa_ismi = r.GetSafeString(2);
                        item.sto_yabanci_isim = r.GetSafeString(3);
                        item.sto_birim1_ad = r.GetSafeString(4);
                        item.sto_marka_kodu = r.GetSafeString(5);
                        // A zero or negative order unit becomes 1, so callers always get a unit
                        // pointer of at least 1.
                        item.sto_al_sip_birim = Math.Max(1, r.GetSafeInt(6));
                        // Same retail/wholesale choice as GetStok: column 8 is
                        // sto_perakende_vergi_yeni and column 7 is sto_toptan_vergi_yeni.
                        item.vergi_pntr = toptan_perakende == enum_toptan_perakende.Perakende ? r.GetSafeInt(8) : r.GetSafeInt(7);
                        result.Add(item);
                    }
                    r.Close();
                }
            }
            catch { }
            return result;
        }

        /// <summary>
        /// KOD/TEXT olarak stogun parti kodlari (depolardaki hareketlerinden)
        /// </summary>
        public static List<GenelList> GetStokPartiKodlari(string sto_kod)
        {
            // Both columns select the same value, so each item's Kod and Text both hold the party
            // code. A string first argument binds this call to the private (query, sto_kod, parti)
            // overload rather than the command-building one; @parti is bound but unused here.
            return KodListesi("SELECT DISTINCT sth_parti_kodu,sth_parti_kodu FROM STOK_HAREKETLERI WHERE sth_stok_kod=@sto_kod AND IFNULL(sth_parti_kodu,'')<>'' ORDER BY sth_parti_kodu", sto_kod, "");
        }

        /// <summary>
        /// KOD/TEXT olarak stogun partideki lot numaralari
        /// </summary>
        public static List<GenelList> GetStokLotNolari(string sto_kod, string parti_kodu)
        {
            // Lot numbers are numeric: IFNULL(...,0)<>0 drops missing and zero lots, and
            // KodListesi turns each one into text with ToString. A null parti_kodu is bound as ""
            // and so matches only movements with an empty party code.
            return KodListesi("SELECT DISTINCT sth_lot_no,sth_lot_no FROM STOK_HAREKETLERI WHERE sth_stok_kod=@sto_kod AND sth_parti_kodu=@parti AND IFNULL(sth_lot_no,0)<>0 ORDER BY sth_lot_no", sto_kod, parti_kodu);
        }

        //  ==============================  MIKTARLAR  ==============================//

        /// <summary>
        /// Stogun depodaki miktari: depoya girisler (sth_tip 0 ve transferin giris deposu) eksi depodan cikislar
        /// (sth_tip 1 ve transferin cikis deposu). depo 0 veya eksi ise tum depolar (transferler birbirini goturur).
        /// ozet_tablodan_oku ise STOK_HAREKETLERI_OZET toplamlarindan okunur.
        /// </summary>
        public static double GetDepoMiktar(string sto_kod, int depo, bool ozet_tablodan_oku)
        {
            if (ozet_tablodan_oku)
            {
                // The summary table already holds per-depot totals, so this adds normal and return
                // entries and subtracts normal and return exits; @depo<=0 takes every depot. Of
                // the parameters Skaler binds, only @sto_kod and @depo are used.
                return Skaler("SELECT IFNULL(SUM(sho_GirisNormal+sho_GirisIade-sho_CikisNormal-sho_CikisIade),0) FROM STOK_HAREKETLERI_OZET WHERE sho_StokKodu=@sto_kod AND (@depo<=0 OR sho_Depo=@depo)",
                    sto_kod, depo, "", 0);
            }
            // Without the summary table the quantity is summed from the raw movements with no
            // extra filter.
            return DepoMiktari(sto_kod, depo, "", "");
        }

        public static double GetDepoMiktarPartiLot(string sto_kod, int depo, string parti_kodu, int lot_no)
        {
            // The extra filter uses @parti and @lot, which Skaler binds from parti_kodu and
            // lot_no; both must match exactly.
            return DepoMiktari(sto_kod, depo, " AND sth_parti_kodu=@parti AND sth_lot_no=@lot", parti_kodu, lot_no);
        }

        /// <summary>
        /// KOD (parti kodu) / Miktar olarak stogun depodaki parti miktarlari; sifir olan partiler atlanir
        /// </summary>
        public static List<GenelListDouble> GetDepoMiktarPartili(string sto_kod, int depo)
        {
            List<GenelListDouble> result = new List<GenelListDouble>();
            // Runs one DepoMiktari query per party code. Party codes are collected from the
            // stock's movements in every depot, so parties that net to 0 in this depot are dropped
            // by the check below.
            foreach (GenelList parti in GetStokPartiKodlari(sto_kod))
            {
                double miktar = DepoMiktari(sto_kod, depo, " AND sth_parti_kodu=@parti", parti.Kod);
                if (miktar != 0) result.Add(new GenelListDouble() { Kod = parti.Kod, Miktar = miktar });
            }
            return result;
        }

        /// <summary>
        /// KOD (raf kodu) / Miktar olarak stogun depodaki raf miktarlari (STOK_HAREKETLERI.sth_raf_kodu); sifirlar atlanir
        /// </summary>
        public static List<GenelListDouble> GetDepoMiktarRafli(string sto_kod, int depo)
        {
            List<GenelListDouble> result = new List<GenelListDouble>();
            // Shelf codes reuse the party-code helpers: the raw SELECT goes through the private
            // KodListesi, and each shelf code is bound in Skaler's @parti slot, which is why the
            // filter reads sth_raf_kodu=@parti.
            foreach (GenelList raf in KodListesi("SELECT DISTINCT sth_raf_kodu,sth_raf_kodu FROM STOK_HAREKETLERI WHERE sth_stok_kod=@sto_kod AND IFNULL(sth_raf_kodu,'')<>'' ORDER BY sth_raf_kodu", sto_kod, ""))
            {
                double miktar = DepoMiktari(sto_kod, depo, " AND sth_raf_kodu=@parti", raf.Kod);
                if (miktar != 0) result.Add(new GenelListDouble() { Kod = raf.Kod, Miktar = miktar });
            }
            return result;
        }

        /// <summary>
        /// Seri numarasinin depodaki miktari (giris seri numaralari eksi cikislar, STOK_SERINO_HAREKETLERI)
        /// </summary>
        public static double GetDepoMiktarWithSeriNo(string sto_kod, int depo, string serino)
        {
            // Each serial-number movement counts as one piece: +1 when it enters @depo and -1 when
            // it leaves it, so a serial moved in and then out sums to 0. The serial number travels
            // in the @parti slot. depo is compared directly, so unlike the stock quantities a depo
            // of 0 does not mean all depots.
            return Skaler("SELECT IFNULL(SUM(CASE WHEN chh_giris_depo=@depo THEN 1 ELSE 0 END - CASE WHEN chh_cikis_depo=@depo THEN 1 ELSE 0 END),0) FROM STOK_SERINO_HAREKETLERI WHERE chh_stok_kodu=@sto_kod AND chh_serino=@parti",
                sto_kod, depo, serino, 0);
        }

        /// <summary>
        /// Renk / beden numarasinin (BdnHar_BedenNo) depodaki miktari: stok hareketlerinin beden dagilimlarindan
        /// </summary>
        public static double GetDepoMiktarRenkBedenliUrun(string sto_kod, int depo, int beden_no)
        {
            // Linear search over the grouped rows. That list leaves out zero totals, so a size
            // number with no stock also returns 0.
            foreach (BEDEN_HAREKETLERI b in GetStokRenkBedenDepoDurumuHepsi(sto_kod, depo))
            {
                if (b.BdnHar_BedenNo == beden_no) return b.BdnHar_HarGor;
            }
            return 0;
        }

        /// <summary>
        /// Stogun depodaki renk / beden miktarlari, beden numarasi basina bir satir (BdnHar_HarGor miktar). Bos
        /// dagilimlar ve sifir miktarlar atlanir.
        /// </summary>
        public static List<BEDEN_HAREKETLERI> GetStokRenkBedenDepoDurumuHepsi(string sto_kod, int depo)
        {
            List<BEDEN_HAREKETLERI> result = new List<BEDEN_HAREKETLERI>();
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // Each size row is joined to its stock movement by GUID, and MiktarIfadesi
                    // signs its quantity by the movement's type and depots. Example: a transfer of
                    // 3 from depot 1 to depot 2 gives -3 for depot 1, +3 for depot 2 and 0 when
                    // depo is 0 or less. The WHERE depot test only narrows the rows; the sign
                    // still comes from MiktarIfadesi.
                    command.CommandText = "SELECT b.BdnHar_BedenNo,SUM(" + MiktarIfadesi("b.BdnHar_HarGor") + ") FROM BEDEN_HAREKETLERI b INNER JOIN STOK_HAREKETLERI ON sth_Guid=b.BdnHar_Har_uid" +
                        " WHERE b.BdnHar_Tipi=@tip AND sth_stok_kod=@sto_kod AND (@depo<=0 OR sth_giris_depo_no=@depo OR sth_cikis_depo_no=@depo) GROUP BY b.BdnHar_BedenNo ORDER BY b.BdnHar_BedenNo";
                    command.Parameters.AddWithValue("@tip", (int)enum_BdnHar_Tipi.StokHareket);
                    command.Parameters.AddWithValue("@sto_kod", sto_kod ?? "");
                    command.Parameters.AddWithValue("@depo", depo);
                    SqliteDataReader r = command.ExecuteReader();
                    while (r.Read())
                    {
                        double miktar = r.GetSafeDouble(1);
                        // Rows whose signed total is exactly 0 are skipped, so a size that was
                        // received and then fully sold does not appear.
                        if (miktar == 0) continue;
                        BEDEN_HAREKETLERI b = new BEDEN_HAREKETLERI();
                        b.BdnHar_Tipi = (int)enum_BdnHar_Tipi.StokHareket;
                        b.BdnHar_BedenNo = r.GetSafeInt(0);
                        b.BdnHar_HarGor = miktar;
                        result.Add(b);
                    }
                    r.Close();
                }
            }
            catch { }
            return result;
        }

        /// <summary>
        /// Bir kaydin (paket satiri, siparis ...) renk / beden dagilimi, BdnHar_Har_uid ile
        /// </summary>
        public static List<BEDEN_HAREKETLERI> V16_GetStokRenkBedenHareketleri(enum_BdnHar_Tipi tip, Guid har_uid)
        {
            List<BEDEN_HAREKETLERI> result = new List<BEDEN_HAREKETLERI>();
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = "SELECT BdnHar_Guid,BdnHar_BedenNo,BdnHar_HarGor,BdnHar_TesMik FROM BEDEN_HAREKETLERI WHERE BdnHar_Tipi=@tip AND BdnHar_Har_uid=@uid ORDER BY BdnHar_BedenNo";
                    command.Parameters.AddWithValue("@tip", (int)tip);
                    command.Parameters.AddWithValue("@uid", har_uid);
                    SqliteDataReader r = command.ExecuteReader();
                    while (r.Read())
                    {
                        BEDEN_HAREKETLERI b = new BEDEN_HAREKETLERI();
                        // A NULL GUID becomes Guid.Empty instead of failing the read.
                        b.BdnHar_Guid = r.IsDBNull(0) ? Guid.Empty : r.GetGuid(0);
                        // Copied from the argument, since every row returned matched it.
                        b.BdnHar_Har_uid = har_uid;
                        b.BdnHar_Tipi = (int)tip;
                        b.BdnHar_BedenNo = r.GetSafeInt(1);
                        b.BdnHar_HarGor = r.GetSafeDouble(2);
                        b.BdnHar_TesMik = r.GetSafeDouble(3);
                        result.Add(b);
                    }
                    r.Close();
                }
            }
            catch { }
            return result;
        }

        /// <summary>
        /// Bir kaydin renk / beden dagilimi, Mikro V15 ve oncesi: kayda RECid (DBCno, RECno) ile bagli
        /// </summary>
        public static List<BEDEN_HAREKETLERI> V15_GetStokRenkBedenHareketleri(enum_BdnHar_Tipi tip, int recid_dbcno, int recid_recno)
        {
            List<BEDEN_HAREKETLERI> result = new List<BEDEN_HAREKETLERI>();
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // Older records are linked by the pair (DBCno, RECno), and both must match.
                    // BdnHar_Guid and BdnHar_Har_uid are not set on these rows.
                    command.CommandText = "SELECT BdnHar_BedenNo,BdnHar_HarGor,BdnHar_TesMik FROM BEDEN_HAREKETLERI WHERE BdnHar_Tipi=@tip AND BdnHar_Har_RECid_DBCno=@dbcno AND BdnHar_Har_RECid_RECno=@recno ORDER BY BdnHar_BedenNo";
                    command.Parameters.AddWithValue("@tip", (int)tip);
                    command.Parameters.AddWithValue("@dbcno", recid_dbcno);
                    command.Parameters.AddWithValue("@recno", recid_recno);
                    SqliteDataReader r = command.ExecuteReader();
                    while (r.Read())
                    {
                        BEDEN_HAREKETLERI b = new BEDEN_HAREKETLERI();
                        b.BdnHar_Tipi = (int)tip;
                        b.BdnHar_BedenNo = r.GetSafeInt(0);
                        b.BdnHar_HarGor = r.GetSafeDouble(1);
                        b.BdnHar_TesMik = r.GetSafeDouble(2);
                        result.Add(b);
                    }
                    r.Close();
                }
            }
            catch { }
            return result;
        }

        /// <summary>
        /// Acik (kapatilmamis) satis siparislerinin teslim edilmemis miktari; depo 0 veya eksi ise tum depolar
        /// </summary>
        public static double GetAcikSiparisMiktari(string sto_kod, int depo)
        {
            // sip_miktar>sip_teslim_miktar keeps over-delivered lines out: an order of 10 with 4
            // delivered adds 6, while one of 5 with 7 delivered is skipped instead of subtracting
            // 2.
            return Skaler("SELECT IFNULL(SUM(sip_miktar-sip_teslim_miktar),0) FROM SIPARISLER WHERE sip_stok_kod=@sto_kod AND sip_tip=0 AND sip_kapat_fl=0 AND sip_miktar>sip_teslim_miktar AND (@depo<=0 OR sip_depono=@depo)",
                sto_kod, depo, "", 0);
        }

        public static double GetAcikSiparisMiktariPartiLot(string sto_kod, int depo, string parti_kodu, int lot_no)
        {
            // The same open-order sum limited to one party and lot; Skaler binds parti_kodu as
            // @parti and lot_no as @lot.
            return Skaler("SELECT IFNULL(SUM(sip_miktar-sip_teslim_miktar),0) FROM SIPARISLER WHERE sip_stok_kod=@sto_kod AND sip_tip=0 AND sip_kapat_fl=0 AND sip_miktar>sip_teslim_miktar AND (@depo<=0 OR sip_depono=@depo) AND sip_parti_kodu=@parti AND sip_lot_no=@lot",
                sto_kod, depo, parti_kodu, lot_no);
        }

        /// <summary>
        /// Proforma (sip_cins 1) acik siparislerin teslim edilmemis miktari
        /// </summary>
        public static double GetProformaSiparisMiktari(string sto_kod, int depo)
        {
            // Filters on sip_cins=1 alone, without the sip_tip test used by the open-order sum.
            return Skaler("SELECT IFNULL(SUM(sip_miktar-sip_teslim_miktar),0) FROM SIPARISLER WHERE sip_stok_kod=@sto_kod AND sip_cins=1 AND sip_kapat_fl=0 AND sip_miktar>sip_teslim_miktar AND (@depo<=0 OR sip_depono=@depo)",
                sto_kod, depo, "", 0);
        }

        public static double GetProformaSiparisMiktariPartiLot(string sto_kod, int depo, string parti_kodu, int lot_no)
        {
            return Skaler("SELECT IFNULL(SUM(sip_miktar-sip_teslim_miktar),0) FROM SIPARISLER WHERE sip_stok_kod=@sto_kod AND sip_cins=1 AND sip_kapat_fl=0 AND sip_miktar>sip_teslim_miktar AND (@depo<=0 OR sip_depono=@depo) AND sip_parti_kodu=@parti AND sip_lot_no=@lot",
                sto_kod, depo, parti_kodu, lot_no);
        }

        /// <summary>
        /// Depoya gelmekte olan (acik depolar arasi siparislerin teslim edilmemis) miktar
        /// </summary>
        public static double GetYoldakiMalMiktari(string sto_kod, int depo)
        {
            // Counts by the receiving depot (ssip_girdepo), so the result is what is on its way
            // into depo; @depo<=0 sums all open in-transit orders.
            return Skaler("SELECT IFNULL(SUM(ssip_miktar-ssip_teslim_miktar),0) FROM DEPOLAR_ARASI_SIPARISLER WHERE ssip_stok_kod=@sto_kod AND ssip_kapat_fl=0 AND ssip_miktar>ssip_teslim_miktar AND (@depo<=0 OR ssip_girdepo=@depo)",
                sto_kod, depo, "", 0);
        }

        /// <summary>
        /// Depolar arasi siparisler parti / lot tutmaz; partiye bakilmadan yoldaki miktar doner.
        /// </summary>
        public static double GetYoldakiMalMiktariPartiLot(string sto_kod, int depo, string parti_kodu, int lot_no)
        {
            return GetYoldakiMalMiktari(sto_kod, depo);
        }

        //  ==============================  FIYATLAR  ==============================//

        /// <summary>
        /// Stogun maliyeti. sekil 0 standart maliyet (sto_standartmaliyet), 1 son alis fiyati, 2 ortalama alis
        /// fiyati (normal alis hareketlerinin tutar / miktar toplamlari).
        /// </summary>
        public static double GetStokMaliyet(string sto_kod, int sekil)
        {
            // Any value other than 1 or 2, not only 0, falls to the standard cost.
            switch (sekil)
            {
                case 1:
                    // Unit price (tutar/miktar) of the latest normal purchase, newest by date and
                    // then by evrakno_sira. Returns and zero-quantity lines are excluded, so the
                    // division is defined. depo 0 is passed only because Skaler needs a value; the
                    // query does not use @depo.
                    return Skaler("SELECT IFNULL(sth_tutar/sth_miktar,0) FROM STOK_HAREKETLERI WHERE sth_stok_kod=@sto_kod AND sth_tip=0 AND sth_normal_iade=0 AND sth_miktar<>0 ORDER BY sth_tarih DESC,sth_evrakno_sira DESC LIMIT 1",
                        sto_kod, 0, "", 0);
                case 2:
                    // A quantity-weighted average: purchases of 10 units for 100 and 30 units for
                    // 240 give 340 / 40 = 8.5, not the plain mean of the unit prices 10 and 8,
                    // which is 9.
                    return Skaler("SELECT IFNULL(SUM(sth_tutar)/SUM(sth_miktar),0) FROM STOK_HAREKETLERI WHERE sth_stok_kod=@sto_kod AND sth_tip=0 AND sth_normal_iade=0 AND sth_miktar<>0",
                        sto_kod, 0, "", 0);
                default:
                    return StokDouble("sto_standartmaliyet", sto_kod);
            }
        }

        /// <summary>
        /// Fiyat listesindeki birim fiyat. Depoya ozel fiyat depo 0 (tum depolar) fiyatindan, odeme planina ozel fiyat
        /// plan 0 fiyatindan once gelir. Istenen birimin fiyati yoksa 1. birim fiyati birimin katsayisiyla cevrilir.
        /// Liste KDV dahil ise fiyat satirin vergisinden arindirilir. Fiyat yoksa FiyatKaynagi Tanimsiz ve fiyat 0.
        /// </summary>
        public static FiyatTanimlamasi GetFiyatFromFiyatListesi(Stok stok, int vergi_pntr, int liste_no, bool kdv_dahil, int birim_pntr, string iskonto_kodu, int depo, int odeme_plani, List<VergiTanimi> vergi_tanimlari)
        {
            FiyatTanimlamasi fiyat = new FiyatTanimlamasi();
            // A pointer below 1 is clamped to 1, the first unit.
            fiyat.BirimPntr = birim_pntr < 1 ? 1 : birim_pntr;
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // Candidate rows are for depot 0 or this depot, plan 0 or this plan, and unit
                    // 1 or the requested unit. ORDER BY prefers an exact unit match, then a
                    // depot-specific row over depot 0, then a plan-specific row over plan 0.
                    // Example: for unit 2, a unit-2 row at depot 0 beats a unit-1 row at the
                    // requested depot.
                    command.CommandText = "SELECT sfiyat_birim_pntr,sfiyat_fiyati,sfiyat_doviz FROM STOK_SATIS_FIYAT_LISTELERI WHERE sfiyat_stokkod=@sto_kod AND sfiyat_listesirano=@liste" +
                        " AND sfiyat_deposirano IN (0,@depo) AND sfiyat_odemeplan IN (0,@odeme_plani) AND sfiyat_birim_pntr IN (1,@birim)" +
                        " ORDER BY CASE WHEN sfiyat_birim_pntr=@birim THEN 0 ELSE 1 END,sfiyat_deposirano DESC,sfiyat_odemeplan DESC LIMIT 1";
                    command.Parameters.AddWithValue("@sto_kod", stok.sto_kod ?? "");
                    command.Parameters.AddWithValue("@liste", liste_no);
                    command.Parameters.AddWithValue("@depo", depo);
                    command.Parameters.AddWithValue("@odeme_plani", odeme_plani);
                    command.Parameters.AddWithValue("@birim", fiyat.BirimPntr);

                    SqliteDataReader r = command.ExecuteReader();
                    if (r.Read())
                    {
                        int bulunan_birim = r.GetSafeInt(0);
                        double birim_fiyat = r.GetSafeDouble(1);
                        // A first-unit row is converted to the requested unit: with a unit-2
                        // katsayi of -12, a first-unit price of 2.5 becomes 30.
                        if (bulunan_birim != fiyat.BirimPntr) birim_fiyat = BirimeCevir(stok, birim_fiyat, fiyat.BirimPntr);
                        if (kdv_dahil)
                        {
                            // vergi_pntr indexes vergi_tanimlari directly; a null list or an index
                            // outside it means 0 percent, and the price is left unchanged.
                            double yuzde = (vergi_tanimlari != null && vergi_pntr >= 0 && vergi_pntr < vergi_tanimlari.Count) ? vergi_tanimlari[vergi_pntr].Yuzde : 0;
                            // Removes the tax from a tax-included price: 118 at 18 percent becomes
                            // 118 / 1.18 = 100.
                            birim_fiyat = birim_fiyat / (1 + yuzde / 100);
                        }
                        fiyat.FiyatBrut = birim_fiyat;
                        fiyat.DovizCinsi = r.GetSafeInt(2);
                        fiyat.FiyatKaynagi = enum_Fiyat_Kaynagi.FiyatListesi;
                    }
                    r.Close();
                }
            }
            catch { }
            return fiyat;
        }

        /// <summary>
        /// Fiyat kaynaklarini sirayla dener; sifirdan buyuk fiyat veren ilk kaynagin fiyati doner. Hicbiri fiyat
        /// vermezse FiyatKaynagi Tanimsiz ve fiyat 0. Ana cari kodu verilmisse cari son fiyatlari ana cariden de aranir.
        /// </summary>
        public static FiyatTanimlamasi GetFiyatFromMultiSource(Stok stok, int vergi_pntr, int liste_no, bool kdv_dahil, string cari_kod, int birim_pntr, string ana_cari_kodu, string iskonto_kodu, int depo, DateTime tarih, List<enum_Fiyat_Kaynagi> kaynaklar, List<VergiTanimi> vergi_tanimlari, int odeme_plani)
        {
            // Sources are tried in the order the caller lists them, so that order sets the
            // priority; a null list behaves like an empty one.
            foreach (enum_Fiyat_Kaynagi kaynak in kaynaklar ?? new List<enum_Fiyat_Kaynagi>())
            {
                FiyatTanimlamasi fiyat = null;
                switch (kaynak)
                {
                    case enum_Fiyat_Kaynagi.FiyatListesi:
                        fiyat = GetFiyatFromFiyatListesi(stok, vergi_pntr, liste_no, kdv_dahil, birim_pntr, iskonto_kodu, depo, odeme_plani, vergi_tanimlari);
                        break;
                    case enum_Fiyat_Kaynagi.CariyeSonSatisFiyati:
                        // Sales sources read exit movements (sth_tip 1) and purchase sources read
                        // entry movements (sth_tip 0). The general variants pass a null cari so
                        // that SonHareketFiyati adds no cari filter.
                        fiyat = SonHareketFiyati(stok, birim_pntr, 1, cari_kod, ana_cari_kodu);
                        break;
                    case enum_Fiyat_Kaynagi.GenelSonSatisFiyati:
                        fiyat = SonHareketFiyati(stok, birim_pntr, 1, null, null);
                        break;
                    case enum_Fiyat_Kaynagi.CaridenSonAlisFiyati:
                        fiyat = SonHareketFiyati(stok, birim_pntr, 0, cari_kod, ana_cari_kodu);
                        break;
                    case enum_Fiyat_Kaynagi.GenelSonAlisFiyati:
                        fiyat = SonHareketFiyati(stok, birim_pntr, 0, null, null);
                        break;
                    case enum_Fiyat_Kaynagi.StokStandartMaliyeti:
                        // The standard cost is taken as a first-unit price and converted to
                        // birim_pntr; unlike the list source, birim_pntr is not clamped here.
                        fiyat = new FiyatTanimlamasi() { BirimPntr = birim_pntr, FiyatBrut = BirimeCevir(stok, GetStokMaliyet(stok.sto_kod, 0), birim_pntr) };
                        break;
                }
                // Sources not handled above leave fiyat null and are skipped, and a price of 0 or
                // less also moves on to the next source.
                if (fiyat != null && fiyat.FiyatBrut > 0)
                {
                    fiyat.FiyatKaynagi = kaynak;
                    return fiyat;
                }
            }
            // No source gave a positive price: a new FiyatTanimlamasi carrying only the requested
            // unit.
            return new FiyatTanimlamasi() { BirimPntr = birim_pntr };
        }

        /// <summary>
        /// Alis sartlari (STOK_ALIS_SARTLARI) arasinda tarihe ve depoya (0 tum depolar) uyan, cariye ozel olani
        /// genelden once gelen birim fiyat; yoksa null.
        /// </summary>
        public static FiyatTanimlamasi GetFiyatFromAlisSarti(string sto_kod, string cari_kod, int depo, DateTime tarih)
        {
            FiyatTanimlamasi fiyat = null;
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // Keeps only conditions whose date range covers tarih, inclusive at both ends;
                    // date() compares calendar days, so times stored with the dates are ignored. A
                    // cari-specific row (non-empty sas_cari_kod) wins over a general one, and then
                    // a depot-specific row wins over depot 0.
                    command.CommandText = "SELECT sas_brut_fiyat,sas_doviz_cinsi FROM STOK_ALIS_SARTLARI WHERE sas_stok_kod=@sto_kod AND sas_cari_kod IN ('',@cari_kod) AND sas_depo_no IN (0,@depo)" +
                        " AND date(sas_basla_tarih)<=date(@tarih) AND date(sas_bitis_tarih)>=date(@tarih) ORDER BY CASE WHEN sas_cari_kod='' THEN 1 ELSE 0 END,sas_depo_no DESC LIMIT 1";
                    command.Parameters.AddWithValue("@sto_kod", sto_kod ?? "");
                    command.Parameters.AddWithValue("@cari_kod", cari_kod ?? "");
                    command.Parameters.AddWithValue("@depo", depo);
                    // Passed as yyyy-MM-dd text so that date(@tarih) can parse it.
                    command.Parameters.AddWithValue("@tarih", tarih.ToString("yyyy-MM-dd"));
                    SqliteDataReader r = command.ExecuteReader();
                    if (r.Read())
                    {
                        fiyat = new FiyatTanimlamasi();
                        fiyat.FiyatBrut = r.GetSafeDouble(0);
                        fiyat.DovizCinsi = r.GetSafeInt(1);
                        fiyat.FiyatKaynagi = enum_Fiyat_Kaynagi.AlisSarti;
                    }
                    r.Close();
                }
            }
            catch { }
            return fiyat;
        }

        /// <summary>
        /// Fiyat listesindeki fiyatin son degistigi zaman (sfiyat_lastup_date); fiyat yoksa DateTime.MinValue
        /// </summary>
        public static DateTime GetFiyatDegisiklikTarihi(string sto_kod, int liste_no, int depo, int odeme_plani)
        {
            DateTime tarih = DateTime.MinValue;
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // Same depot and plan priority as the list price lookup, but with no unit
                    // choice, so the date may come from a row of any unit.
                    command.CommandText = "SELECT sfiyat_lastup_date FROM STOK_SATIS_FIYAT_LISTELERI WHERE sfiyat_stokkod=@sto_kod AND sfiyat_listesirano=@liste AND sfiyat_deposirano IN (0,@depo) AND sfiyat_odemeplan IN (0,@odeme_plani)" +
                        " ORDER BY sfiyat_deposirano DESC,sfiyat_odemeplan DESC LIMIT 1";
                    command.Parameters.AddWithValue("@sto_kod", sto_kod ?? "");
                    command.Parameters.AddWithValue("@liste", liste_no);
                    command.Parameters.AddWithValue("@depo", depo);
                    command.Parameters.AddWithValue("@odeme_plani", odeme_plani);
                    SqliteDataReader r = command.ExecuteReader();
                    if (r.Read()) tarih = r.GetSafeDateTime(0);
                    r.Close();
                }
            }
            catch { }
            return tarih;
        }

        /// <summary>
        /// Stogun son hareketleri (satis ise cikislar, alis ise girisler), en yenisi once; cari_kod bos degilse yalniz o
        /// cariyle olanlar.
        /// </summary>
        public static List<StokSonHareketBilgileri> GetStokSonHareketleri(string sto_kod, enum_SatisAlis satis_alis, string cari_kod, int kayit_sayisi)
        {
            List<StokSonHareketBilgileri> result = new List<StokSonHareketBilgileri>();
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // The unit price is tutar/miktar, or 0 for zero-quantity lines; returns
                    // (non-zero sth_normal_iade) are excluded. An empty cari_kod turns off the
                    // cari filter.
                    command.CommandText = "SELECT sth_tarih,sth_miktar,CASE WHEN sth_miktar=0 THEN 0 ELSE sth_tutar/sth_miktar END,sth_har_doviz_cinsi FROM STOK_HAREKETLERI WHERE sth_stok_kod=@sto_kod AND sth_tip=@tip AND sth_normal_iade=0" +
                        " AND (@cari_kod='' OR sth_cari_kodu=@cari_kod) ORDER BY sth_tarih DESC,sth_evrakno_sira DESC LIMIT @adet";
                    command.Parameters.AddWithValue("@sto_kod", sto_kod ?? "");
                    // Satis reads exits (sth_tip 1); every other value reads entries (sth_tip 0).
                    command.Parameters.AddWithValue("@tip", satis_alis == enum_SatisAlis.Satis ? 1 : 0);
                    command.Parameters.AddWithValue("@cari_kod", cari_kod ?? "");
                    // kayit_sayisi caps the rows: 0 returns none, and SQLite treats a negative
                    // LIMIT as no limit.
                    command.Parameters.AddWithValue("@adet", kayit_sayisi);
                    SqliteDataReader r = command.ExecuteReader();
                    while (r.Read())
                    {
                        StokSonHareketBilgileri h = new StokSonHareketBilgileri();
                        h.tarih = r.GetSafeDateTime(0);
                        h.miktar = r.GetSafeDouble(1);
                        h.fiyat_bilgisi = new FiyatListeleri.FiyatTanimlamasi { FiyatBrut = r.GetSafeDouble(2), DovizCinsi = r.GetSafeInt(3) };
                        result.Add(h);
                    }
                    r.Close();
                }
            }
            catch { }
            return result;
        }

        //  ==============================  HELPERS  ==============================//

        /// <summary>
        /// 1. birim fiyatini birim_pntr biriminin fiyatina cevirir, Mikro'nun katsayisiyla (-12: bir koli 12 adet): katsayi
        /// eksiyse mutlak degeriyle carpilir, artiysa bolunur, sifirsa aynen.
        /// </summary>
        public static double BirimeCevir(Stok stok, double birim1_fiyati, int birim_pntr)
        {
            double katsayi;
            // Units 2 to 4 use their own katsayi. Unit 1 and any other pointer use 1 and leave the
            // price unchanged, so sto_birim1_katsayi is never read here.
            switch (birim_pntr)
            {
                case 2: katsayi = stok.sto_birim2_katsayi; break;
                case 3: katsayi = stok.sto_birim3_katsayi; break;
                case 4: katsayi = stok.sto_birim4_katsayi; break;
                default: katsayi = 1; break;
            }
            // A negative katsayi multiplies: -12 turns a first-unit price of 2.5 into 30. A
            // positive one divides: 4 turns 20 into 5. Zero keeps the price as it is.
            if (katsayi < 0) return birim1_fiyati * -katsayi;
            if (katsayi > 0) return birim1_fiyati / katsayi;
            return birim1_fiyati;
        }

        /// <summary>
        /// sth_tip 0 giris, 1 cikis, 2 transfer: depoya giren arti, depodan cikan eksi. @depo 0 veya eksi ise tum depolar.
        /// </summary>
        private static string MiktarIfadesi(string miktar)
        {
            // Transfers (sth_tip 2) appear on both sides. Example: a transfer of 5 from depot 1 to
            // depot 2 gives +5 for @depo=2, -5 for @depo=1 and 5-5=0 when @depo<=0, so transfers
            // leave the all-depot total unchanged. The command that uses this expression must bind
            // @depo.
            return "(CASE WHEN (sth_tip=0 OR sth_tip=2) AND (@depo<=0 OR sth_giris_depo_no=@depo) THEN " + miktar + " ELSE 0 END" +
                " - CASE WHEN (sth_tip=1 OR sth_tip=2) AND (@depo<=0 OR sth_cikis_depo_no=@depo) THEN " + miktar + " ELSE 0 END)";
        }

        private static double DepoMiktari(string sto_kod, int depo, string ek_filtre, string parti, int lot = 0)
        {
            // ek_filtre is appended as raw SQL after the stock test and must start with " AND ".
            // It may use @parti and @lot, which Skaler binds from parti and lot.
            return Skaler("SELECT IFNULL(SUM(" + MiktarIfadesi("sth_miktar") + "),0) FROM STOK_HAREKETLERI WHERE sth_stok_kod=@sto_kod" + ek_filtre, sto_kod, depo, parti, lot);
        }

        private static FiyatTanimlamasi SonHareketFiyati(Stok stok, int birim_pntr, int sth_tip, string cari_kod, string ana_cari_kodu)
        {
            // A null cari_kod leaves out the cari filter. Any other value, even "", requires
            // sth_cari_kodu to equal cari_kod or ana_cari_kodu.
            string sorgu = "SELECT CASE WHEN sth_miktar=0 THEN 0 ELSE sth_tutar/sth_miktar END,sth_har_doviz_cinsi FROM STOK_HAREKETLERI WHERE sth_stok_kod=@sto_kod AND sth_tip=@tip AND sth_normal_iade=0" +
                (cari_kod == null ? "" : " AND sth_cari_kodu IN (@cari_kod,@ana_cari_kodu)") + " ORDER BY sth_tarih DESC,sth_evrakno_sira DESC LIMIT 1";
            FiyatTanimlamasi fiyat = new FiyatTanimlamasi() { BirimPntr = birim_pntr };
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = sorgu;
                    command.Parameters.AddWithValue("@sto_kod", stok.sto_kod ?? "");
                    command.Parameters.AddWithValue("@tip", sth_tip);
                    command.Parameters.AddWithValue("@cari_kod", cari_kod ?? "");
                    // Without a main cari code the second slot repeats cari_kod, so IN
                    // (@cari_kod,@ana_cari_kodu) reduces to the cari alone.
                    command.Parameters.AddWithValue("@ana_cari_kodu", string.IsNullOrEmpty(ana_cari_kodu) ? (cari_kod ?? "") : ana_cari_kodu);
                    SqliteDataReader r = command.ExecuteReader();
                    if (r.Read())
                    {
                        // The movement's unit price is treated as a first-unit price and converted
                        // to birim_pntr. When no row is found FiyatBrut is not set here, and the
                        // caller moves on to its next source.
                        fiyat.FiyatBrut = BirimeCevir(stok, r.GetSafeDouble(0), birim_pntr);
                        fiyat.DovizCinsi = r.GetSafeInt(1);
                    }
                    r.Close();
                }
            }
            catch { }
            return fiyat;
        }

        private static double Skaler(string sorgu, string sto_kod, int depo, string parti, int lot)
        {
            double deger = 0;
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = sorgu;
                    // All four parameters are bound on every call, whether or not the SQL uses
                    // them, and null texts become "".
                    command.Parameters.AddWithValue("@sto_kod", sto_kod ?? "");
                    command.Parameters.AddWithValue("@depo", depo);
                    command.Parameters.AddWithValue("@parti", parti ?? "");
                    command.Parameters.AddWithValue("@lot", lot);
                    object sonuc = command.ExecuteScalar();
                    if (sonuc != null && sonuc != DBNull.Value) deger = Convert.ToDouble(sonuc);
                }
            }
            catch { }
            return deger;
        }

        private static List<GenelList> KodListesi(string sorgu, string sto_kod, string parti)
        {
            List<GenelList> result = new List<GenelList>();
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = sorgu;
                    command.Parameters.AddWithValue("@sto_kod", sto_kod ?? "");
                    command.Parameters.AddWithValue("@parti", parti ?? "");
                    SqliteDataReader r = command.ExecuteReader();
                    while (r.Read())
                    {
                        GenelList item = new GenelList();
                        // ToString on the raw value turns numbers such as lot numbers into text
                        // and turns NULL into an empty string.
                        item.Kod = r[0].ToString();
                        item.Text = r[1].ToString();
                        result.Add(item);
                    }
                    r.Close();
                }
            }
            catch { }
            return result;
        }

        private static string StokString(string kolon, string sto_kod)
        {
            string deger = "";
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // kolon is put into the SQL text as it stands, so it must be a STOKLAR column
                    // name; the callers in this class pass fixed names. An unknown column throws
                    // inside the try and gives "".
                    command.CommandText = "SELECT " + kolon + " FROM STOKLAR WHERE sto_kod=@sto_kod";
                    command.Parameters.AddWithValue("@sto_kod", sto_kod ?? "");
                    object sonuc = command.ExecuteScalar();
                    if (sonuc != null && sonuc != DBNull.Value) deger = sonuc.ToString();
                }
            }
            catch { }
            return deger;
        }

        private static double StokDouble(string kolon, string sto_kod)
        {
            double deger = 0;
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // Same rule as StokString: kolon is a column name placed in the SQL text, and
                    // a missing stock, NULL or an error gives 0.
                    command.CommandText = "SELECT " + kolon + " FROM STOKLAR WHERE sto_kod=@sto_kod";
                    command.Parameters.AddWithValue("@sto_kod", sto_kod ?? "");
                    object sonuc = command.ExecuteScalar();
                    if (sonuc != null && sonuc != DBNull.Value) deger = Convert.ToDouble(sonuc);
                }
            }
            catch { }
            return deger;
        }

        /// <summary>
        /// StokKolonlari sirasiyla okur (51 kolon)
        /// </summary>
        private static Stok ReadStok(SqliteDataReader r)
        {
            Stok s = new Stok();
            // Indexes follow StokKolonlari one to one. Columns 45 to 50 are flags where any
            // non-zero value means true.
            s.sto_kod = r.GetSafeString(0);
            s.sto_isim = r.GetSafeString(1);
            s.sto_kisa_ismi = r.GetSafeString(2);
            s.sto_yabanci_isim = r.GetSafeString(3);
            s.sto_birim1_ad = r.GetSafeString(4);
            s.sto_birim2_ad = r.GetSafeString(5);
            s.sto_birim3_ad = r.GetSafeString(6);
            s.sto_birim4_ad = r.GetSafeString(7);
            s.sto_renk_kodu = r.GetSafeString(8);
            s.sto_beden_kodu = r.GetSafeString(9);
            s.sto_anagrup_kod = r.GetSafeString(10);
            s.sto_altgrup_kod = r.GetSafeString(11);
            s.sto_yer_kod = r.GetSafeString(12);
            s.sto_uretici_kodu = r.GetSafeString(13);
            s.sto_reyon_kodu = r.GetSafeString(14);
            s.sto_marka_kodu = r.GetSafeString(15);
            s.sto_sektor_kodu = r.GetSafeString(16);
            s.sto_kategori_kodu = r.GetSafeString(17);
            s.sto_birim1_katsayi = r.GetSafeDouble(18);
            s.sto_birim1_agirlik = r.GetSafeDouble(19);
            s.sto_birim1_en = r.GetSafeDouble(20);
            s.sto_birim1_boy = r.GetSafeDouble(21);
            s.sto_birim1_yukseklik = r.GetSafeDouble(22);
            s.sto_birim1_dara = r.GetSafeDouble(23);
            s.sto_birim2_katsayi = r.GetSafeDouble(24);
            s.sto_birim2_agirlik = r.GetSafeDouble(25);
            s.sto_birim2_en = r.GetSafeDouble(26);
            s.sto_birim2_boy = r.GetSafeDouble(27);
            s.sto_birim2_yukseklik = r.GetSafeDouble(28);
            s.sto_birim2_dara = r.GetSafeDouble(29);
            s.sto_birim3_katsayi = r.GetSafeDouble(30);
            s.sto_birim3_agirlik = r.GetSafeDouble(31);
            s.sto_birim3_en = r.GetSafeDouble(32);
            s.sto_birim3_boy = r.GetSafeDouble(33);
            s.sto_birim3_yukseklik = r.GetSafeDouble(34);
            s.sto_birim3_dara = r.GetSafeDouble(35);
            s.sto_birim4_katsayi = r.GetSafeDouble(36);
            s.sto_birim4_agirlik = r.GetSafeDouble(37);
            s.sto_birim4_en = r.GetSafeDouble(38);
            s.sto_birim4_boy = r.GetSafeDouble(39);
            s.sto_birim4_yukseklik = r.GetSafeDouble(40);
            s.sto_birim4_dara = r.GetSafeDouble(41);
            s.sto_detay_takip = r.GetSafeInt(42);
            s.sto_toptan_vergi_yeni = r.GetSafeInt(43);
            s.sto_perakende_vergi_yeni = r.GetSafeInt(44);
            s.sto_bedenli_takip = r.GetSafeInt(45) != 0;
            s.sto_renkDetayli = r.GetSafeInt(46) != 0;
            s.sto_malkabul_dursun = r.GetSafeInt(47) != 0;
            s.sto_satis_dursun = r.GetSafeInt(48) != 0;
            s.sto_siparis_dursun = r.GetSafeInt(49) != 0;
            s.sto_KasadaTaksitlenebilir_fl = r.GetSafeInt(50) != 0;
            return s;
        }
    }
}
