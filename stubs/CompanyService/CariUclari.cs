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
            // runs on. Movements before the start make one carried-over line first (cha_evrakno_sira -1).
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
                bool devirVar = false;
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
                            devirVar = true;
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
                    bw.Write(satirlar.Count + (devirVar ? 1 : 0));
                    double bakiye = devir;
                    if (devirVar)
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
        }

        static string Metin(object o) => o == null || o is DBNull ? "" : Convert.ToString(o, CultureInfo.InvariantCulture);

        public static DateTime Tarih(object o) =>
            o == null || o is DBNull || Metin(o) == "" ? DateTime.MinValue : DateTime.Parse(Metin(o), CultureInfo.InvariantCulture);
    }
}
