// Stands in for the company service's PashaBank payment endpoints: a request is kept and gets an order id; its payment stays unpaid.
using System;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace CompanyService
{
    public static class PashaBankUclari
    {
        // PashaBank's state of an order whose customer has not paid yet.
        const string Odenmedi = "CREATED";

        public static void Ekle(WebApplication app, Veritabani vt)
        {
            // PashaBankOdemeIste/FIRMA/MIKRODB, body: user, password as EncryptText sends it, the document's bytes to the end.
            // Answer: a BinaryWriter's Int32, the new order id (0 when refused).
            app.MapPost("/PashaBankOdemeIste/{**yol}", async (HttpContext c) =>
            {
                string[] p = Yol.Parcalar(c);
                var (kullanici, br, ms) = await Oku(c, vt);
                int id = 0;
                if (kullanici != null && vt.MikroVeritabanlari(Yol.Parca(p, 0))?.Contains(Yol.Parca(p, 1)) == true)
                {
                    byte[] evrak = br.ReadBytes((int)(ms.Length - ms.Position));
                    using var con = Veritabani.Ac(vt.ServisDosyasi);
                    using var cmd = con.CreateCommand();
                    cmd.CommandText = "INSERT INTO PASHABANK_ODEMELERI (firma_id, veritabani, kullanici_adi, durum, evrak, tarih) " +
                                      "VALUES (@f, @db, @k, @durum, @evrak, @tarih); SELECT last_insert_rowid();";
                    cmd.Parameters.AddWithValue("@f", Yol.Parca(p, 0));
                    cmd.Parameters.AddWithValue("@db", Yol.Parca(p, 1));
                    cmd.Parameters.AddWithValue("@k", kullanici);
                    cmd.Parameters.AddWithValue("@durum", Odenmedi);
                    cmd.Parameters.AddWithValue("@evrak", evrak);
                    cmd.Parameters.AddWithValue("@tarih", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    id = Convert.ToInt32(cmd.ExecuteScalar());
                    vt.GelenKaydet("pashabank_odeme_iste", Yol.Parca(p, 0), Yol.Parca(p, 1), kullanici, id, "", evrak);
                }
                return Cevap(bw => bw.Write(id));
            });

            // PashaBankOdemeSorgula/FIRMA/MIKRODB, body: user, password, Int32 order id.
            // Answer: a BinaryWriter's string, the order's state: CREATED while unpaid (always, here), FAILED for an unknown id.
            app.MapPost("/PashaBankOdemeSorgula/{**yol}", async (HttpContext c) =>
            {
                var (kullanici, br, ms) = await Oku(c, vt);
                if (kullanici == null)
                    return Results.StatusCode(401);
                int id = br.ReadInt32();
                using var con = Veritabani.Ac(vt.ServisDosyasi);
                using var cmd = con.CreateCommand();
                cmd.CommandText = "SELECT durum FROM PASHABANK_ODEMELERI WHERE order_id = @id";
                cmd.Parameters.AddWithValue("@id", id);
                string durum = cmd.ExecuteScalar() as string ?? "FAILED";
                return Cevap(bw => bw.Write(durum));
            });
        }

        /// <summary>Reads the body; the user name is null when user or password is wrong.</summary>
        static async System.Threading.Tasks.Task<(string, BinaryReader, MemoryStream)> Oku(HttpContext c, Veritabani vt)
        {
            var ms = new MemoryStream();
            await c.Request.Body.CopyToAsync(ms);
            ms.Position = 0;
            var br = new BinaryReader(ms);
            try
            {
                string kullanici = br.ReadString();
                string sifre = br.ReadString();
                return (vt.KullaniciKontrolSifreli(kullanici, sifre) ? kullanici : null, br, ms);
            }
            catch (EndOfStreamException)
            {
                return (null, br, ms);
            }
        }

        static IResult Cevap(Action<BinaryWriter> yaz)
        {
            var ms = new MemoryStream();
            using (var bw = new BinaryWriter(ms, System.Text.Encoding.UTF8, true))
                yaz(bw);
            return Results.Bytes(ms.ToArray(), "application/octet-stream");
        }
    }
}
