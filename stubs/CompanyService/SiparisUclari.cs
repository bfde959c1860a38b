// Stands in for the company service's order approval endpoints (SiparisOnaylama): open orders to approve, approve, reject.
using System.Collections.Generic;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Data.Sqlite;

namespace CompanyService
{
    /// <summary>
    /// Bodies are JSON with FenveliaServisBilgileri (FirmaID, MikroDBName, KullaniciAdi, Sifre as typed) and sip_tip
    /// (0 received, 1 given); an order is one evrak_seri and evrak_sira of SIPARISLER.
    /// </summary>
    public static class SiparisUclari
    {
        public static void Ekle(WebApplication app, Veritabani vt)
        {
            // GetSiparisOnaylamaList, body also CariPersonelKodu ("" for all): JSON list of the open orders not yet approved,
            // one item per order with the fields of SiparisOnaylamaListItem.
            app.MapPost("/GetSiparisOnaylamaList", async (HttpContext c) =>
            {
                var (kok, b, con, hata) = await Ac(c, vt);
                if (hata != null)
                    return hata;
                using (con)
                {
                    using var cmd = con.CreateCommand();
                    cmd.CommandText =
                        "SELECT s.sip_evrakno_seri, s.sip_evrakno_sira, MIN(s.sip_tarih), s.sip_musteri_kod, IFNULL(c.cari_unvan1, ''), " +
                        "s.sip_satici_kod, IFNULL(p.cari_per_adi, ''), IFNULL(p.cari_per_soyadi, ''), COUNT(*), SUM(s.sip_tutar), " +
                        "SUM(s.sip_iskonto_1 + s.sip_iskonto_2 + s.sip_iskonto_3 + s.sip_iskonto_4 + s.sip_iskonto_5 + s.sip_iskonto_6), " +
                        "SUM(s.sip_vergi), SUM(s.sip_masraf_1), IFNULL(MAX(s.sip_teslimturu), ''), " +
                        "IFNULL((SELECT SUM(CASE WHEN h.cha_tip = 0 THEN h.cha_meblag ELSE -h.cha_meblag END) FROM CARI_HESAP_HAREKETLERI h " +
                        "        WHERE h.cha_kod = s.sip_musteri_kod), 0) " +
                        "FROM SIPARISLER s LEFT JOIN CARI_HESAPLAR c ON c.cari_kod = s.sip_musteri_kod " +
                        "LEFT JOIN CARI_PERSONEL_TANIMLARI p ON p.cari_per_kod = s.sip_satici_kod " +
                        "WHERE s.sip_tip = @tip AND s.sip_kapat_fl = 0 AND s.sip_OnaylayanKulNo = 0 " +
                        "AND (@personel = '' OR s.sip_satici_kod = @personel) " +
                        "GROUP BY s.sip_evrakno_seri, s.sip_evrakno_sira ORDER BY s.sip_evrakno_seri, s.sip_evrakno_sira";
                    cmd.Parameters.AddWithValue("@tip", ServisBilgileri.Sayi(kok, "sip_tip"));
                    cmd.Parameters.AddWithValue("@personel", ServisBilgileri.Metin(kok, "CariPersonelKodu"));
                    var liste = new List<Dictionary<string, object>>();
                    using var r = cmd.ExecuteReader();
                    while (r.Read())
                    {
                        double bakiye = r.GetDouble(14);
                        liste.Add(new Dictionary<string, object>
                        {
                            ["evrak_seri"] = r.GetString(0),
                            ["evrak_sira"] = r.GetInt32(1),
                            ["siparis_tarihi"] = CariUclari.Tarih(r.GetValue(2)),
                            ["cari_kodu"] = r.GetString(3),
                            ["cari_unvan"] = r.GetString(4),
                            ["temsilci_kodu"] = r.GetString(5),
                            ["temsilci_adi"] = r.GetString(6),
                            ["temsilci_soyadi"] = r.GetString(7),
                            ["satir_sayisi"] = r.GetInt32(8),
                            ["ara_toplam"] = r.GetDouble(9),
                            ["iskonto"] = r.GetDouble(10),
                            ["vergi"] = r.GetDouble(11),
                            ["masraf"] = r.GetDouble(12),
                            ["maliyet"] = 0.0,
                            ["teslim_turu"] = r.GetString(13),
                            ["cari_bakiyesi"] = bakiye,
                            ["toplam_risk_tutari"] = bakiye,
                            ["toplam_teminat_tutari"] = 0.0,
                            ["kalan_kredisi"] = 0.0,
                        });
                    }
                    return Results.Text(JsonSerializer.Serialize(liste, ServisBilgileri.Json), "application/json");
                }
            });

            // SiparisOnayla, body also evrak_seri, evrak_sira: marks the order approved by the user (sip_OnaylayanKulNo). JSON true.
            app.MapPost("/SiparisOnayla", async (HttpContext c) =>
            {
                var (kok, b, con, hata) = await Ac(c, vt);
                if (hata != null)
                    return hata;
                using (con)
                    return Degistir(vt, con, kok, b, "siparis_onay", "sip_OnaylayanKulNo = @kulno", "");
            });

            // SiparisReddet, body also evrak_seri, evrak_sira, KapamaNedeniKodu: closes the order with that reason. JSON true.
            app.MapPost("/SiparisReddet", async (HttpContext c) =>
            {
                var (kok, b, con, hata) = await Ac(c, vt);
                if (hata != null)
                    return hata;
                using (con)
                    return Degistir(vt, con, kok, b, "siparis_red", "sip_kapat_fl = 1, sip_kapatmanedenkod = @neden",
                        ServisBilgileri.Metin(kok, "KapamaNedeniKodu"));
            });
        }

        static IResult Degistir(Veritabani vt, SqliteConnection con, JsonElement kok, ServisBilgileri b, string tur, string set, string neden)
        {
            string seri = ServisBilgileri.Metin(kok, "evrak_seri");
            int sira = ServisBilgileri.Sayi(kok, "evrak_sira");
            using var cmd = con.CreateCommand();
            cmd.CommandText = "UPDATE SIPARISLER SET " + set + " WHERE sip_tip = @tip AND sip_evrakno_seri = @seri AND sip_evrakno_sira = @sira " +
                              "AND sip_kapat_fl = 0 AND sip_OnaylayanKulNo = 0";
            cmd.Parameters.AddWithValue("@kulno", vt.KullaniciNo(b.KullaniciAdi));
            cmd.Parameters.AddWithValue("@neden", neden);
            cmd.Parameters.AddWithValue("@tip", ServisBilgileri.Sayi(kok, "sip_tip"));
            cmd.Parameters.AddWithValue("@seri", seri);
            cmd.Parameters.AddWithValue("@sira", sira);
            if (cmd.ExecuteNonQuery() == 0)
                return Results.Text("Hata : Onay bekleyen sipariş bulunamadı : " + seri + "-" + sira, "text/plain");
            vt.GelenKaydet(tur, b.FirmaID, b.MikroDBName, b.KullaniciAdi, 0, seri + "-" + sira + (neden == "" ? "" : " " + neden), null);
            return Results.Text("true", "application/json");
        }

        static async Task<(JsonElement, ServisBilgileri, SqliteConnection, IResult)> Ac(HttpContext c, Veritabani vt)
        {
            using var doc = await JsonDocument.ParseAsync(c.Request.Body);
            JsonElement kok = doc.RootElement.Clone();
            var b = ServisBilgileri.Oku(kok);
            if (!vt.KullaniciKontrol(b.KullaniciAdi, b.Sifre))
                return (kok, b, null, Results.Text("Hata : Kullanıcı adı veya şifre hatalı", "text/plain"));
            var con = vt.MikroAc(b.FirmaID, b.MikroDBName);
            if (con == null)
                return (kok, b, null, Results.Text("Hata : Veritabanı bulunamadı", "text/plain"));
            return (kok, b, con, null);
        }
    }
}
