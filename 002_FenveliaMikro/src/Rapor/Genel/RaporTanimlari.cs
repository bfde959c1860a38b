/*
 * Turns the codes met in report rows into list positions and fills the lookup lists that hold
 * them. A caller asks StokSiraNo or CariSiraNo for each row. The first time a code appears, its
 * STOKLAR or CARI_HESAPLAR row is read, and its group, region and rep codes are registered through
 * SiraNo, so each stock or customer stores positions into the code lists. All reads use the
 * connection given at construction. IsimleriOku comes last and names only the codes registered by
 * then.
 */
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;
using System.Collections.Generic;

namespace Fenvelia.Mikro.Rapor.Genel
{
    /// <summary>
    /// The lookup lists a report task builds while it reads its rows: every stock, customer and
    /// code a row names gets one position, and the rows keep only positions. Stocks and customers
    /// are read from STOKLAR and CARI_HESAPLAR when first met (a line's sales rep is its customer's); IsimleriOku then names the codes
    /// from their definition tables. A code with no definition keeps the code as its name.
    /// </summary>
    public class RaporTanimlari
    {
        public List<RaporStokBilgisi> stoklar = new List<RaporStokBilgisi>();
        public List<RaporCariBilgisi> cariler = new List<RaporCariBilgisi>();
        public List<RaporKodIsim> stok_ana_gruplari = new List<RaporKodIsim>();
        public List<RaporKodIsim> stok_ureticileri = new List<RaporKodIsim>();
        public List<RaporKodIsim> stok_markalari = new List<RaporKodIsim>();
        public List<RaporKodIsim> stok_reyonlari = new List<RaporKodIsim>();
        public List<RaporKodIsim> stok_kategorileri = new List<RaporKodIsim>();
        public List<RaporKodIsim> cari_bolgeleri = new List<RaporKodIsim>();
        public List<RaporKodIsim> cari_gruplari = new List<RaporKodIsim>();
        public List<RaporKodIsim> temsilciler = new List<RaporKodIsim>();
        public List<RaporKodIsim> depolar = new List<RaporKodIsim>();
        public List<RaporKodIsim> projeler = new List<RaporKodIsim>();
        public List<RaporKodIsim> sorumluluk_merkezleri = new List<RaporKodIsim>();
        public List<RaporKodIsim> firmalar = new List<RaporKodIsim>();
        public List<RaporKodIsim> subeler = new List<RaporKodIsim>();

        /// <summary>
        /// Holds one code-to-position dictionary per lookup list, keyed by the list object itself.
        /// Lists do not override equality, so each list gets its own index even when two lists hold
        /// the same code text.
        /// </summary>
        readonly Dictionary<object, Dictionary<string, int>> _indeksler = new Dictionary<object, Dictionary<string, int>>();
        readonly SqliteConnection _connection;

        public RaporTanimlari(SqliteConnection connection)
        {
            _connection = connection;
        }

        /// <summary>
        /// Creates an empty index the first time a list is asked for, so each index knows only the
        /// codes added through this class.
        /// </summary>
        Dictionary<string, int> Indeks(object liste)
        {
            if (!_indeksler.TryGetValue(liste, out Dictionary<string, int> indeks))
            {
                indeks = new Dictionary<string, int>();
                _indeksler.Add(liste, indeks);
            }
            return indeks;
        }

        public int SiraNo(List<RaporKodIsim> liste, string kod)
        {
            // Pairs the list with its own index before calling RaporHelper.SiraNo, so a caller
            // cannot pass a mismatched index.
            return RaporHelper.SiraNo(liste, Indeks(liste), kod);
        }

        public int StokSiraNo(string sto_kod)
        {
            // A null code is treated as empty, so null and "" share one stock position and the
            // dictionary never gets a null key, which it would reject.
            sto_kod = sto_kod ?? "";
            Dictionary<string, int> indeks = Indeks(stoklar);
            // A stock seen before returns its stored position without another query.
            if (indeks.TryGetValue(sto_kod, out int sira_no))
                return sira_no;

            // The name defaults to the code and the five group codes to empty. A missing STOKLAR
            // row or a failed read still yields a stock, filed under the empty code of each group
            // list.
            RaporStokBilgisi stok = new RaporStokBilgisi { kodu = sto_kod, adi = sto_kod };
            string anagrup = "", uretici = "", marka = "", reyon = "", kategori = "";
            try
            {
                using (var command = _connection.CreateCommand())
                {
                    command.CommandText = @"SELECT sto_isim,sto_birim1_ad,sto_birim2_ad,sto_birim2_katsayi,sto_birim3_ad,sto_birim3_katsayi,
                                                   sto_anagrup_kod,sto_uretici_kodu,sto_marka_kodu,sto_reyon_kodu,sto_kategori_kodu
                                            FROM STOKLAR WHERE sto_kod=@sto_kod";
                    command.Parameters.AddWithValue("@sto_kod", sto_kod);
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            stok.adi = reader.GetSafeString(0);
                            stok.birim1_adi = reader.GetSafeString(1);
                            stok.birim2_adi = reader.GetSafeString(2);
                            stok.birim2_katsayi = reader.GetSafeDouble(3);
                            stok.birim3_adi = reader.GetSafeString(4);
                            stok.birim3_katsayi = reader.GetSafeDouble(5);
                            anagrup = reader.GetSafeString(6);
                            uretici = reader.GetSafeString(7);
                            marka = reader.GetSafeString(8);
                            reyon = reader.GetSafeString(9);
                            kategori = reader.GetSafeString(10);
                        }
                    }
                }
            }
            catch { }

            // Group codes are registered before the stock itself, each in its own list; for
            // example, a first stock with group "A" puts "A" at position 0 of stok_ana_gruplari.
            stok.stok_anagrup_sira_no = SiraNo(stok_ana_gruplari, anagrup);
            stok.stok_uretici_sira_no = SiraNo(stok_ureticileri, uretici);
            stok.stok_marka_sira_no = SiraNo(stok_markalari, marka);
            stok.stok_reyon_sira_no = SiraNo(stok_reyonlari, reyon);
            stok.stok_kategori_sira_no = SiraNo(stok_kategorileri, kategori);

            // The position is the count before adding, so it equals the stock's index in stoklar:
            // with stocks at 0 and 1 already, the new one gets 2. The list and the index must grow
            // together for this to hold.
            sira_no = stoklar.Count;
            stoklar.Add(stok);
            indeks.Add(sto_kod, sira_no);
            return sira_no;
        }

        public int CariSiraNo(string cari_kod)
        {
            cari_kod = cari_kod ?? "";
            Dictionary<string, int> indeks = Indeks(cariler);
            if (indeks.TryGetValue(cari_kod, out int sira_no))
                return sira_no;

            // As with stocks, an unknown or unreadable customer keeps its code as name and lands
            // on the empty region, group and rep entries.
            RaporCariBilgisi cari = new RaporCariBilgisi { kodu = cari_kod, adi = cari_kod };
            string bolge = "", grup = "", temsilci = "";
            try
            {
                using (var command = _connection.CreateCommand())
                {
                    command.CommandText = "SELECT cari_unvan1,cari_bolge_kodu,cari_grup_kodu,cari_temsilci_kodu FROM CARI_HESAPLAR WHERE cari_kod=@cari_kod";
                    command.Parameters.AddWithValue("@cari_kod", cari_kod);
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            cari.adi = reader.GetSafeString(0);
                            bolge = reader.GetSafeString(1);
                            grup = reader.GetSafeString(2);
                            temsilci = reader.GetSafeString(3);
                        }
                    }
                }
            }
            catch { }

            cari.cari_bolge_sira_no = SiraNo(cari_bolgeleri, bolge);
            cari.cari_grup_sira_no = SiraNo(cari_gruplari, grup);
            // The rep position comes from the customer's own cari_temsilci_kodu, so the rep is
            // fixed per customer.
            cari.cari_temsilci_sira_no = SiraNo(temsilciler, temsilci);

            sira_no = cariler.Count;
            cariler.Add(cari);
            indeks.Add(cari_kod, sira_no);
            return sira_no;
        }

        /// <summary>Names the codes of every lookup list from its definition table.</summary>
        public void IsimleriOku()
        {
            // Must run after every StokSiraNo, CariSiraNo and SiraNo call, because only codes
            // already in the lists get names; a code added later keeps its code as name.
            IsimOku(stok_ana_gruplari, "SELECT san_kod,san_isim FROM STOK_ANA_GRUPLARI");
            IsimOku(stok_ureticileri, "SELECT urt_kod,urt_ismi FROM STOK_URETICILERI");
            IsimOku(stok_markalari, "SELECT mrk_kod,mrk_ismi FROM STOK_MARKALARI");
            IsimOku(stok_reyonlari, "SELECT ryn_kod,ryn_ismi FROM STOK_REYONLARI");
            IsimOku(stok_kategorileri, "SELECT ktg_kod,ktg_isim FROM STOK_KATEGORILERI");
            IsimOku(cari_bolgeleri, "SELECT bol_kod,bol_ismi FROM CARI_HESAP_BOLGELERI");
            IsimOku(cari_gruplari, "SELECT crg_kod,crg_isim FROM CARI_HESAP_GRUPLARI");
            // Rep names join first and last name with a space; in SQLite a NULL part makes the
            // whole joined name NULL.
            IsimOku(temsilciler, "SELECT cari_per_kod,cari_per_adi || ' ' || cari_per_soyadi FROM CARI_PERSONEL_TANIMLARI");
            IsimOku(depolar, "SELECT dep_no,dep_adi FROM DEPOLAR");
            IsimOku(projeler, "SELECT pro_kodu,pro_adi FROM PROJELER");
            IsimOku(sorumluluk_merkezleri, "SELECT som_kod,som_isim FROM SORUMLULUK_MERKEZLERI");
            IsimOku(firmalar, "SELECT fir_sirano,fir_unvan FROM FIRMALAR");
            IsimOku(subeler, "SELECT Sube_no,Sube_adi FROM SUBELER");
        }

        void IsimOku(List<RaporKodIsim> liste, string sorgu)
        {
            // An empty list has nothing to name, so its definition table is not queried at all.
            if (liste.Count == 0)
                return;
            Dictionary<string, int> indeks = Indeks(liste);
            // A failing query or read keeps the names set so far, and the rest keep their codes.
            try
            {
                using (var command = _connection.CreateCommand())
                {
                    command.CommandText = sorgu;
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Rows for codes the report never met are skipped. A blank or
                            // whitespace-only name leaves the code as name, while a non-blank name
                            // is stored untrimmed.
                            if (indeks.TryGetValue(reader.GetSafeString(0), out int sira_no) && reader.GetSafeString(1).Trim() != "")
                                liste[sira_no].adi = reader.GetSafeString(1);
                        }
                    }
                }
            }
            catch { }
        }
    }
}
