// Stands in for the company service's file endpoints: stock photos (StokFotografGuncelleme) and form files (FormDosyasiGuncelleme).
using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace CompanyService
{
    public static class DosyaUclari
    {
        public static void Ekle(WebApplication app, Veritabani vt)
        {
            // GetStokFotoListV3/FIRMA: Int32 count, then per photo its file name (BinaryWriter string) and last write time (Int64 ticks).
            app.MapGet("/GetStokFotoListV3/{**yol}", (HttpContext c) => Liste(vt, c, vt.FotoKlasoru));

            // GetStokFoto/FIRMA/FILE: the photo's bytes.
            app.MapGet("/GetStokFoto/{**yol}", (HttpContext c) => Dosya(vt, c, vt.FotoKlasoru));

            // GetFormDosyasiListV3/FIRMA and GetFormDosyasi/FIRMA/FILE: the print form files, in the same two forms.
            app.MapGet("/GetFormDosyasiListV3/{**yol}", (HttpContext c) => Liste(vt, c, vt.FormKlasoru));
            app.MapGet("/GetFormDosyasi/{**yol}", (HttpContext c) => Dosya(vt, c, vt.FormKlasoru));
        }

        static string[] Dosyalar(string klasor) =>
            Directory.Exists(klasor) ? Directory.GetFiles(klasor).OrderBy(f => f, StringComparer.Ordinal).ToArray() : Array.Empty<string>();

        static IResult Liste(Veritabani vt, HttpContext c, string klasor)
        {
            if (vt.MikroVeritabanlari(Yol.Parca(Yol.Parcalar(c), 0)) == null)
                return Results.NotFound();
            var ms = new MemoryStream();
            using (var bw = new BinaryWriter(ms, System.Text.Encoding.UTF8, true))
            {
                var dosyalar = Dosyalar(klasor);
                bw.Write(dosyalar.Length);
                foreach (string dosya in dosyalar)
                {
                    bw.Write(Path.GetFileName(dosya));
                    bw.Write(File.GetLastWriteTime(dosya).Ticks);
                }
            }
            return Results.Bytes(ms.ToArray(), "application/octet-stream");
        }

        static IResult Dosya(Veritabani vt, HttpContext c, string klasor)
        {
            string[] p = Yol.Parcalar(c);
            if (vt.MikroVeritabanlari(Yol.Parca(p, 0)) == null)
                return Results.NotFound();
            // Only a name that the listing holds is served.
            string dosya = Dosyalar(klasor).FirstOrDefault(f => Path.GetFileName(f) == Yol.Parca(p, 1));
            if (dosya == null)
                return Results.NotFound();
            return Results.Bytes(File.ReadAllBytes(dosya), "application/octet-stream");
        }
    }
}
