// Stands in for the company service's login endpoints that Giris calls: IsAlive, GetVersion, GetMikroDBName, KullaniciKontroluV2/V3.
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace CompanyService
{
    public static class GirisUclari
    {
        public static void Ekle(WebApplication app, Veritabani vt)
        {
            // JSON true: the service runs.
            app.MapGet("/IsAlive", () => Results.Text("true", "application/json"));

            // The service's version as a bare integer; Giris asks KullaniciKontroluV3 above 30005.
            app.MapGet("/GetVersion", () => Results.Text(vt.Version.ToString(), "application/json"));

            // GetMikroDBName/FIRMA: the company's Mikro database names as one JSON string, comma separated.
            app.MapGet("/GetMikroDBName/{**yol}", (HttpContext c) =>
            {
                string firma = Yol.Parca(Yol.Parcalar(c), 0);
                var liste = vt.MikroVeritabanlari(firma);
                if (liste == null)
                    return Results.Text("Hata : Firma bu serviste tanımlı değil : " + firma, "text/plain");
                return Results.Text(JsonSerializer.Serialize(string.Join(",", liste), ServisBilgileri.Json), "application/json");
            });

            // KullaniciKontroluV2/FIRMA/KULLANICI/SIFRE: JSON true or false.
            app.MapGet("/KullaniciKontroluV2/{**yol}", (HttpContext c) =>
            {
                string[] p = Yol.Parcalar(c);
                if (vt.MikroVeritabanlari(Yol.Parca(p, 0)) == null)
                    return Results.Text("Hata : Firma bu serviste tanımlı değil", "text/plain");
                return Results.Text(vt.KullaniciKontrol(Yol.Parca(p, 1), Yol.Parca(p, 2)) ? "true" : "false", "application/json");
            });

            // KullaniciKontroluV3/FIRMA/KULLANICI/SIFRE/MIKRODB: as V2, and the database must be the company's.
            app.MapGet("/KullaniciKontroluV3/{**yol}", (HttpContext c) =>
            {
                string[] p = Yol.Parcalar(c);
                var liste = vt.MikroVeritabanlari(Yol.Parca(p, 0));
                if (liste == null)
                    return Results.Text("Hata : Firma bu serviste tanımlı değil", "text/plain");
                if (!liste.Contains(Yol.Parca(p, 3)))
                    return Results.Text("Hata : Veritabanı bulunamadı : " + Yol.Parca(p, 3), "text/plain");
                return Results.Text(vt.KullaniciKontrol(Yol.Parca(p, 1), Yol.Parca(p, 2)) ? "true" : "false", "application/json");
            });
        }
    }
}
