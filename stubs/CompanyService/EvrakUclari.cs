// Stands in for the company service's document endpoints: the document list (GetGenelEvrakList), document sending (EvrakGonderV2), and /Gelenler to read back what was sent.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace CompanyService
{
    public static class EvrakUclari
    {
        public static void Ekle(WebApplication app, Veritabani vt)
        {
            // GetGenelEvrakList, body: FaturaSecimiSettings as JSON (FenveliaServisBilgileri, evrak_tip, CariKodu, SearchString).
            // Answer: JSON list of GenelEvrakListItem from CARI_HESAP_HAREKETLERI with that cha_evrak_tip and customer.
            app.MapPost("/GetGenelEvrakList", async (HttpContext c) =>
            {
                using var doc = await JsonDocument.ParseAsync(c.Request.Body);
                var kok = doc.RootElement;
                var b = ServisBilgileri.Oku(kok);
                if (!vt.KullaniciKontrol(b.KullaniciAdi, b.Sifre))
                    return Results.Text("Hata : Kullanıcı adı veya şifre hatalı", "text/plain");
                using var con = vt.MikroAc(b.FirmaID, b.MikroDBName);
                if (con == null)
                    return Results.Text("Hata : Veritabanı bulunamadı", "text/plain");

                using var cmd = con.CreateCommand();
                cmd.CommandText = "SELECT h.cha_RECno, h.cha_Guid, h.cha_evrakno_seri, h.cha_evrakno_sira, h.cha_tarihi, h.cha_kod, " +
                    "c.cari_unvan1, c.cari_unvan2 FROM CARI_HESAP_HAREKETLERI h LEFT JOIN CARI_HESAPLAR c ON c.cari_kod = h.cha_kod " +
                    "WHERE h.cha_evrak_tip = @tip AND (@cari = '' OR h.cha_kod = @cari) " +
                    "AND (@ara = '' OR h.cha_evrakno_seri || '-' || h.cha_evrakno_sira LIKE '%' || @ara || '%' OR c.cari_unvan1 LIKE '%' || @ara || '%') " +
                    "ORDER BY h.cha_tarihi DESC, h.cha_RECno DESC";
                cmd.Parameters.AddWithValue("@tip", ServisBilgileri.Sayi(kok, "evrak_tip"));
                cmd.Parameters.AddWithValue("@cari", ServisBilgileri.Metin(kok, "CariKodu"));
                cmd.Parameters.AddWithValue("@ara", ServisBilgileri.Metin(kok, "SearchString"));
                var liste = new List<Dictionary<string, object>>();
                using (var r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        liste.Add(new Dictionary<string, object>
                        {
                            ["Selected"] = false,
                            ["cha_RECid_RECno"] = r.GetInt32(0),
                            ["cha_Guid"] = r.IsDBNull(1) ? Guid.Empty : new Guid((byte[])r.GetValue(1)),
                            ["cha_evrakno_seri"] = r.IsDBNull(2) ? "" : r.GetString(2),
                            ["cha_evrakno_sira"] = r.GetInt32(3),
                            ["cha_tarihi"] = CariUclari.Tarih(r.GetValue(4)),
                            ["cha_kod"] = r.IsDBNull(5) ? "" : r.GetString(5),
                            ["cari_unvan1"] = r.IsDBNull(6) ? "" : r.GetString(6),
                            ["cari_unvan2"] = r.IsDBNull(7) ? "" : r.GetString(7),
                        });
                    }
                }
                return Results.Text(JsonSerializer.Serialize(liste, ServisBilgileri.Json), "application/json");
            });

            // EvrakGonderV2/FIRMA/MIKRODB, body (BinaryWriter): user, password as EncryptText sends it, Int32 type
            // (enum_AndroidAktarimTipi), then the document's bytes (its WriteToByteArray) to the end.
            // Answer: the number the service kept it under, as text, or "Hata : ..." text.
            app.MapPost("/EvrakGonderV2/{**yol}", async (HttpContext c) =>
            {
                string[] p = Yol.Parcalar(c);
                var ms = new MemoryStream();
                await c.Request.Body.CopyToAsync(ms);
                ms.Position = 0;
                var br = new BinaryReader(ms);
                string kullanici, sifre;
                int tipi;
                try
                {
                    kullanici = br.ReadString();
                    sifre = br.ReadString();
                    tipi = br.ReadInt32();
                }
                catch (EndOfStreamException)
                {
                    return Results.Text("Hata : Eksik istek", "text/plain");
                }
                if (!vt.KullaniciKontrolSifreli(kullanici, sifre))
                    return Results.Text("Hata : Kullanıcı adı veya şifre hatalı", "text/plain");
                if (vt.MikroVeritabanlari(Yol.Parca(p, 0))?.Contains(Yol.Parca(p, 1)) != true)
                    return Results.Text("Hata : Veritabanı bulunamadı", "text/plain");
                byte[] evrak = br.ReadBytes((int)(ms.Length - ms.Position));
                long no = vt.GelenKaydet("evrak", Yol.Parca(p, 0), Yol.Parca(p, 1), kullanici, tipi, "", evrak);
                return Results.Text(no.ToString(), "text/plain");
            });

            // Everything the app sent, oldest first, as JSON: id, tur, firma_id, veritabani, kullanici_adi, tipi, aciklama,
            // icerik (base64), tarih. For tests.
            app.MapGet("/Gelenler", () =>
            {
                using var con = Veritabani.Ac(vt.ServisDosyasi);
                using var cmd = con.CreateCommand();
                cmd.CommandText = "SELECT id, tur, firma_id, veritabani, kullanici_adi, tipi, aciklama, icerik, tarih FROM GELENLER ORDER BY id";
                var liste = new List<Dictionary<string, object>>();
                using var r = cmd.ExecuteReader();
                while (r.Read())
                {
                    liste.Add(new Dictionary<string, object>
                    {
                        ["id"] = r.GetInt64(0),
                        ["tur"] = r.GetString(1),
                        ["firma_id"] = r.GetString(2),
                        ["veritabani"] = r.GetString(3),
                        ["kullanici_adi"] = r.GetString(4),
                        ["tipi"] = r.GetInt32(5),
                        ["aciklama"] = r.GetString(6),
                        ["icerik"] = Convert.ToBase64String((byte[])r.GetValue(7)),
                        ["tarih"] = r.GetString(8),
                    });
                }
                return Results.Text(JsonSerializer.Serialize(liste, ServisBilgileri.Json), "application/json");
            });
        }
    }
}
