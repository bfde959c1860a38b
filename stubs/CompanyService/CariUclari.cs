// Stands in for the company service's customer statement endpoint (GetCariHesapEkstre) over CARI_HESAP_HAREKETLERI.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace CompanyService
{
    public static class CariUclari
    {
        public static void Ekle(WebApplication app, Veritabani vt)
        {
            // GetCariHesapEkstre/FIRMA/KULLANICI/SIFRE/MIKRODB, body: cari_kod, Int32 cari_cins, group numbers ("0,1" or ""),
            // Int64 start ticks, Int64 end ticks. Answer: BinaryPaket of Int32 count and per movement the fields that
            // CariHesapHareketleriRestclient reads; meblag is positive for debit (cha_tip 0) and negative for credit, bakiye
            // runs on. The first line carries over the balance before the start (cha_evrakno_sira -1, as the phone's own statement).
            app.MapPost("/GetCariHesapEkstre/{**yol}", async (HttpContext c) =>
            {
                string[] p = Yol.Parcalar(c);
                if (!vt.KullaniciKontrol(Yol.Parca(p, 1), Yol.Parca(p, 2)))
                    return Results.Text("Hata : Kullanıcı adı veya şifre hatalı", "text/plain", null, 401);
                using var con = vt.MikroAc(Yol.Parca(p, 0), Yol.Parca(p, 3));
                if (con == null)
                    return Results.Text("Hata : Veritabanı bulunamadı", "text/plain", null, 404);

                var istek = new MemoryStream();
                await c.Request.Body.CopyToAsync(istek);
                istek.Position = 0;
                var br = new BinaryReader(istek);
                string cari_kod = br.ReadString();
                int cari_cins = br.ReadInt32();
                var gruplar = br.ReadString().Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                    .Select(g => int.Parse(g, CultureInfo.InvariantCulture)).ToList();
                DateTime baslangic = new DateTime(br.ReadInt64());
                DateTime bitis = new DateTime(br.ReadInt64());

                using var cmd = con.CreateCommand();
                cmd.CommandText = "SELECT cha_tarihi, cha_evrakno_seri, cha_evrakno_sira, cha_belge_no, cha_evrak_tip, cha_cinsi, cha_trefno, " +
                    "cha_vade, cha_aciklama, cha_grupno, cha_cari_cins, cha_kod, cha_karsidgrupno, cha_kasa_hizmet, cha_kasa_hizkod, " +
                    "cha_srmrkkodu, cha_karsisrmrkkodu, cha_projekodu, cha_meblag, cha_tip, cha_ciro_cari_kodu " +
                    "FROM CARI_HESAP_HAREKETLERI WHERE cha_kod = @kod AND cha_cari_cins = @cins ORDER BY cha_tarihi, cha_RECno";
                cmd.Parameters.AddWithValue("@kod", cari_kod);
                cmd.Parameters.AddWithValue("@cins", cari_cins);

                double devir = 0;
                var satirlar = new List<Action<BinaryWriter, double>>();
                var meblaglar = new List<double>();
                using (var r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        if (gruplar.Count > 0 && !gruplar.Contains(r.GetInt32(9)))
                            continue;
                        DateTime tarih = Tarih(r.GetValue(0));
                        if (tarih.Date > bitis.Date)
                            continue;
                        double meblag = r.GetDouble(18) * (r.GetInt32(19) == 0 ? 1 : -1);
                        if (tarih.Date < baslangic.Date)
                        {
                            devir += meblag;
                            continue;
                        }
                        object[] d = new object[21];
                        r.GetValues(d);
                        meblaglar.Add(meblag);
                        satirlar.Add((bw, bakiye) =>
                        {
                            bw.Write(tarih.Ticks);
                            bw.Write(Metin(d[1]));
                            bw.Write(Convert.ToInt32(d[2]));
                            bw.Write(Metin(d[3]));
                            bw.Write(Convert.ToInt32(d[4]));
                            bw.Write(Convert.ToInt32(d[5]));
                            bw.Write(Metin(d[6]));
                            bw.Write(Tarih(d[7]).Ticks);
                            bw.Write(Metin(d[8]));
                            bw.Write(Convert.ToInt32(d[9]));
                            bw.Write(Convert.ToInt32(d[10]));
                            bw.Write(Metin(d[11]));
                            bw.Write(Convert.ToInt32(d[12]));
                            bw.Write(Convert.ToInt32(d[13]));
                            bw.Write(Metin(d[14]));
                            bw.Write(Metin(d[15]));
                            bw.Write(Metin(d[16]));
                            bw.Write(Metin(d[17]));
                            bw.Write(meblag);
                            bw.Write(bakiye);
                            bw.Write(Metin(d[20]));
                        });
                    }
                }

                var ms = new MemoryStream();
                using (var bw = new BinaryWriter(ms, System.Text.Encoding.UTF8, true))
                {
                    bw.Write(satirlar.Count + 1);
                    double bakiye = devir;
                    {
                        bw.Write(baslangic.Date.Ticks);
                        bw.Write("");
                        bw.Write(-1);
                        bw.Write("");
                        bw.Write(0);
                        bw.Write(0);
                        bw.Write("");
                        bw.Write(baslangic.Date.Ticks);
                        bw.Write("Devir");
                        bw.Write(0);
                        bw.Write(cari_cins);
                        bw.Write(cari_kod);
                        bw.Write(0);
                        bw.Write(0);
                        bw.Write("");
                        bw.Write("");
                        bw.Write("");
                        bw.Write("");
                        bw.Write(devir);
                        bw.Write(devir);
                        bw.Write("");
                    }
                    for (int i = 0; i < satirlar.Count; i++)
                    {
                        bakiye += meblaglar[i];
                        satirlar[i](bw, bakiye);
                    }
                }
                return Results.Bytes(BinaryPaket.Paketle(ms.ToArray()), "application/octet-stream");
            });

            // GetCariEkstreFile/FIRMA/KULLANICI/SIFRE/FORMAT/DOSYAISMI, body: CariEkstreButun's bytes (its version, then the
            // customer's version and cari_kod first). Answer: BinaryPaket of the file (csv, xls or pdf) of that customer's
            // statement from the company's first database that has the customer; 415 for another format.
            app.MapPost("/GetCariEkstreFile/{**yol}", async (HttpContext c) =>
            {
                string[] p = Yol.Parcalar(c);
                if (!vt.KullaniciKontrol(Yol.Parca(p, 1), Yol.Parca(p, 2)))
                    return Results.Text("Hata : Kullanıcı adı veya şifre hatalı", "text/plain", null, 401);
                string cari_kod = await CariKodu(c);
                var satirlar = Ekstre(vt, Yol.Parca(p, 0), cari_kod, out string unvan);
                if (satirlar == null)
                    return Results.Text("Hata : Cari bulunamadı : " + cari_kod, "text/plain", null, 404);
                byte[] dosya = EkstreDosyasi.Olustur(Yol.Parca(p, 3), cari_kod + " " + unvan + " - Cari Hesap Ekstresi", satirlar);
                if (dosya == null)
                    return Results.Text("Hata : Bu biçimde dosya oluşturulamıyor : " + Yol.Parca(p, 3), "text/plain", null, 415);
                return Results.Bytes(BinaryPaket.Paketle(dosya), "application/octet-stream");
            });

            // SendCariEkstreMail/FIRMA/KULLANICI/SIFRE, body: recipients, subject, message, format, CariEkstreButun's bytes.
            // The service cannot reach a mail server here: it keeps the mail with its statement file at /Gelenler (tur
            // "ekstre_mail") and answers BinaryPaket of the UTF-8 text that says so.
            app.MapPost("/SendCariEkstreMail/{**yol}", async (HttpContext c) =>
            {
                string[] p = Yol.Parcalar(c);
                if (!vt.KullaniciKontrol(Yol.Parca(p, 1), Yol.Parca(p, 2)))
                    return Results.Text("Hata : Kullanıcı adı veya şifre hatalı", "text/plain", null, 401);
                var ms = new MemoryStream();
                await c.Request.Body.CopyToAsync(ms);
                ms.Position = 0;
                var br = new BinaryReader(ms);
                string alicilar = br.ReadString(), konu = br.ReadString(), mesaj = br.ReadString(), format = br.ReadString();
                br.ReadInt32();
                br.ReadInt32();
                string cari_kod = br.ReadString();
                var satirlar = Ekstre(vt, Yol.Parca(p, 0), cari_kod, out string unvan);
                string cevap;
                if (satirlar == null)
                    cevap = "Hata : Cari bulunamadı : " + cari_kod;
                else
                {
                    byte[] dosya = EkstreDosyasi.Olustur(format, cari_kod + " " + unvan + " - Cari Hesap Ekstresi", satirlar) ?? Array.Empty<byte>();
                    vt.GelenKaydet("ekstre_mail", Yol.Parca(p, 0), "", Yol.Parca(p, 1), 0, alicilar + " | " + konu + " | " + mesaj, dosya);
                    cevap = "E-posta gönderilmek üzere alındı : " + alicilar;
                }
                return Results.Bytes(BinaryPaket.Paketle(System.Text.Encoding.UTF8.GetBytes(cevap)), "application/octet-stream");
            });
        }

        static async System.Threading.Tasks.Task<string> CariKodu(HttpContext c)
        {
            var ms = new MemoryStream();
            await c.Request.Body.CopyToAsync(ms);
            ms.Position = 0;
            var br = new BinaryReader(ms);
            try
            {
                br.ReadInt32();
                br.ReadInt32();
                return br.ReadString();
            }
            catch (EndOfStreamException)
            {
                return "";
            }
        }

        /// <summary>The customer's whole statement (date, due date, document, text, debit, credit, balance), or null when no database of the company has the customer.</summary>
        static List<object[]> Ekstre(Veritabani vt, string firma, string cari_kod, out string unvan)
        {
            unvan = "";
            foreach (string db in vt.MikroVeritabanlari(firma) ?? new List<string>())
            {
                using var con = vt.MikroAc(firma, db);
                using var cmd = con.CreateCommand();
                cmd.CommandText = "SELECT cari_unvan1 FROM CARI_HESAPLAR WHERE cari_kod = @kod";
                cmd.Parameters.AddWithValue("@kod", cari_kod);
                if (cmd.ExecuteScalar() is not string bulunan)
                    continue;
                unvan = bulunan;
                cmd.CommandText = "SELECT cha_tarihi, cha_vade, cha_evrakno_seri, cha_evrakno_sira, cha_aciklama, cha_tip, cha_meblag " +
                                  "FROM CARI_HESAP_HAREKETLERI WHERE cha_kod = @kod ORDER BY cha_tarihi, cha_RECno";
                var satirlar = new List<object[]>();
                double bakiye = 0;
                using var r = cmd.ExecuteReader();
                while (r.Read())
                {
                    double meblag = r.GetDouble(6);
                    bool borc = r.GetInt32(5) == 0;
                    bakiye += borc ? meblag : -meblag;
                    satirlar.Add(new object[] { Tarih(r.GetValue(0)), Tarih(r.GetValue(1)), Metin(r.GetValue(2)) + "-" + r.GetInt32(3),
                        Metin(r.GetValue(4)), borc ? meblag : 0.0, borc ? 0.0 : meblag, bakiye });
                }
                return satirlar;
            }
            return null;
        }

        static string Metin(object o) => o == null || o is DBNull ? "" : Convert.ToString(o, CultureInfo.InvariantCulture);

        public static DateTime Tarih(object o) =>
            o == null || o is DBNull || Metin(o) == "" ? DateTime.MinValue : DateTime.Parse(Metin(o), CultureInfo.InvariantCulture);
    }
}
