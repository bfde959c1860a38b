// Stands in for the company service's document printing: a saved Mikro document filled into a print form of seed/formlar.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace CompanyService
{
    /// <summary>
    /// A form file has the sections [Baslik], [Satir] (once per document line) and [Alt], each a list of "N=text" lines where
    /// {name} or {name,width} stands for a value: firma_adi, evrak_seri, evrak_sira, evrak_tarihi, cari_kodu, cari_unvan1,
    /// sto_kod, sto_isim, miktar, birim_fiyat, tutar, ara_toplam, iskonto, vergi, genel_toplam.
    /// </summary>
    public static class EvrakFormu
    {
        const string VarsayilanForm = "[Baslik]\n1={firma_adi}\n2={evrak_seri}-{evrak_sira}  {evrak_tarihi}\n3={cari_kodu} {cari_unvan1}\n" +
                                      "[Satir]\n1={sto_isim,30} {miktar,8} {birim_fiyat,10} {tutar,12}\n[Alt]\n1=GENEL TOPLAM {genel_toplam,12}\n";

        /// <summary>
        /// The document's lines as printed text: an order (SIPARISLER), else a stock document (STOK_HAREKETLERI), else a
        /// customer movement (CARI_HESAP_HAREKETLERI) with that series and number; null when none has it.
        /// </summary>
        public static List<string> Yaz(SqliteConnection con, string firma_adi, string form_klasoru, string form_adi, string seri, int sira)
        {
            var ust = new Dictionary<string, object> { ["firma_adi"] = firma_adi, ["evrak_seri"] = seri, ["evrak_sira"] = sira };
            var satirlar = Satirlar(con, seri, sira,
                "SELECT s.sip_tarih, s.sip_musteri_kod, s.sip_stok_kod, IFNULL(st.sto_isim, ''), s.sip_miktar, s.sip_b_fiyat, s.sip_tutar, " +
                "s.sip_iskonto_1 + s.sip_iskonto_2 + s.sip_iskonto_3 + s.sip_iskonto_4 + s.sip_iskonto_5 + s.sip_iskonto_6, s.sip_vergi " +
                "FROM SIPARISLER s LEFT JOIN STOKLAR st ON st.sto_kod = s.sip_stok_kod WHERE s.sip_evrakno_seri = @seri AND s.sip_evrakno_sira = @sira ORDER BY s.sip_satirno");
            if (satirlar.Count == 0)
                satirlar = Satirlar(con, seri, sira,
                    "SELECT h.sth_tarih, h.sth_cari_kodu, h.sth_stok_kod, IFNULL(st.sto_isim, ''), h.sth_miktar, " +
                    "CASE WHEN h.sth_miktar = 0 THEN 0 ELSE h.sth_tutar / h.sth_miktar END, h.sth_tutar, " +
                    "h.sth_iskonto1 + h.sth_iskonto2 + h.sth_iskonto3 + h.sth_iskonto4 + h.sth_iskonto5 + h.sth_iskonto6, h.sth_vergi " +
                    "FROM STOK_HAREKETLERI h LEFT JOIN STOKLAR st ON st.sto_kod = h.sth_stok_kod WHERE h.sth_evrakno_seri = @seri AND h.sth_evrakno_sira = @sira ORDER BY h.sth_satirno");
            if (satirlar.Count == 0)
                satirlar = Satirlar(con, seri, sira,
                    "SELECT cha_tarihi, cha_kod, '', cha_aciklama, 1.0, cha_meblag, cha_meblag, 0.0, 0.0 " +
                    "FROM CARI_HESAP_HAREKETLERI WHERE cha_evrakno_seri = @seri AND cha_evrakno_sira = @sira AND cha_cari_cins = 0 ORDER BY cha_RECno");
            if (satirlar.Count == 0)
                return null;

            ust["evrak_tarihi"] = satirlar[0]["evrak_tarihi"];
            ust["cari_kodu"] = satirlar[0]["cari_kodu"];
            using (var cmd = con.CreateCommand())
            {
                cmd.CommandText = "SELECT IFNULL(cari_unvan1, '') FROM CARI_HESAPLAR WHERE cari_kod = @kod";
                cmd.Parameters.AddWithValue("@kod", ust["cari_kodu"]);
                ust["cari_unvan1"] = cmd.ExecuteScalar() as string ?? "";
            }
            double ara = satirlar.Sum(s => (double)s["tutar"]), iskonto = satirlar.Sum(s => (double)s["iskonto"]), vergi = satirlar.Sum(s => (double)s["vergi"]);
            ust["ara_toplam"] = ara;
            ust["iskonto"] = iskonto;
            ust["vergi"] = vergi;
            ust["genel_toplam"] = ara - iskonto + vergi;

            var bolumler = Bolumler(FormMetni(form_klasoru, form_adi));
            var cikti = new List<string>();
            cikti.AddRange(bolumler["Baslik"].Select(l => Doldur(l, ust)));
            cikti.Add("");
            foreach (var satir in satirlar)
            {
                var degerler = new Dictionary<string, object>(ust);
                foreach (var d in satir)
                    degerler[d.Key] = d.Value;
                cikti.AddRange(bolumler["Satir"].Select(l => Doldur(l, degerler)));
            }
            cikti.Add("");
            cikti.AddRange(bolumler["Alt"].Select(l => Doldur(l, ust)));
            return cikti;
        }

        static List<Dictionary<string, object>> Satirlar(SqliteConnection con, string seri, int sira, string sql)
        {
            var liste = new List<Dictionary<string, object>>();
            using var cmd = con.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.AddWithValue("@seri", seri);
            cmd.Parameters.AddWithValue("@sira", sira);
            using var r = cmd.ExecuteReader();
            while (r.Read())
            {
                liste.Add(new Dictionary<string, object>
                {
                    ["evrak_tarihi"] = CariUclari.Tarih(r.GetValue(0)),
                    ["cari_kodu"] = r.IsDBNull(1) ? "" : r.GetString(1),
                    ["sto_kod"] = r.IsDBNull(2) ? "" : r.GetString(2),
                    ["sto_isim"] = r.IsDBNull(3) ? "" : r.GetString(3),
                    ["miktar"] = r.IsDBNull(4) ? 0.0 : r.GetDouble(4),
                    ["birim_fiyat"] = r.IsDBNull(5) ? 0.0 : r.GetDouble(5),
                    ["tutar"] = r.IsDBNull(6) ? 0.0 : r.GetDouble(6),
                    ["iskonto"] = r.IsDBNull(7) ? 0.0 : r.GetDouble(7),
                    ["vergi"] = r.IsDBNull(8) ? 0.0 : r.GetDouble(8),
                });
            }
            return liste;
        }

        /// <summary>The form of that name (with or without its extension) from the form folder, else the plain built-in one.</summary>
        static string FormMetni(string klasor, string ad)
        {
            if (!string.IsNullOrEmpty(ad) && Directory.Exists(klasor))
            {
                string dosya = Directory.GetFiles(klasor).FirstOrDefault(f => Path.GetFileName(f) == ad || Path.GetFileNameWithoutExtension(f) == ad);
                if (dosya != null)
                    return File.ReadAllText(dosya);
            }
            return VarsayilanForm;
        }

        static Dictionary<string, List<string>> Bolumler(string metin)
        {
            var bolumler = new Dictionary<string, List<string>> { ["Baslik"] = new(), ["Satir"] = new(), ["Alt"] = new() };
            List<string> bolum = null;
            foreach (string ham in metin.Replace("\r", "").Split('\n'))
            {
                string satir = ham.Trim();
                if (satir.StartsWith("[") && satir.EndsWith("]"))
                    bolumler.TryGetValue(satir.Trim('[', ']'), out bolum);
                else if (bolum != null && satir.Contains('='))
                    bolum.Add(ham.Substring(ham.IndexOf('=') + 1));
            }
            return bolumler;
        }

        static readonly Regex Alan = new Regex(@"\{(\w+)(?:,(\d+))?\}");

        static string Doldur(string satir, Dictionary<string, object> degerler) => Alan.Replace(satir, m =>
        {
            degerler.TryGetValue(m.Groups[1].Value, out object deger);
            string metin = deger switch
            {
                DateTime t => t.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture),
                double d => d.ToString("N2", CultureInfo.GetCultureInfo("tr-TR")),
                null => "",
                _ => Convert.ToString(deger, CultureInfo.InvariantCulture),
            };
            if (!m.Groups[2].Success)
                return metin;
            int genislik = int.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture);
            if (metin.Length > genislik)
                metin = metin.Substring(0, genislik);
            return deger is double ? metin.PadLeft(genislik) : metin.PadRight(genislik);
        });
    }
}
