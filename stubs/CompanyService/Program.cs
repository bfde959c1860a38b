// Stands in for the company's Fenvelia service in front of its Mikro databases: answers the app's calls from SQLite files built from seed/.
//
// Start: dotnet run --project stubs/CompanyService [--urls http://127.0.0.1:PORT] [--DataFolder DIR]  (default 127.0.0.1:5080,
// DIR the temp folder's fenvelia-companyservice-PORT). Every start builds DIR/servis.sqlite and DIR/<MikroDB>.sqlite anew from seed/.
// Endpoints (the wire forms are the app's; "pwd" is the password as typed, "enc" as EncryptText(key, pwd, true) sends it,
// "Paket" is gzip of BinaryFormatter's byte[] record, whose 27 header bytes V16_GetTabloYapisiTopluV2 skips):
//   GET  IsAlive | GetVersion | GetMikroDBName/F | KullaniciKontroluV2/F/U/pwd | KullaniciKontroluV3/F/U/pwd/DB      (GirisUclari)
//   POST V16_GetTabloYapisiTopluV2/F/DB, V16_GetTabloKayitSayilariV2/F/DB, V16_GetTabloVerileriV2/F/DB            (TabloUclari)
//   GET  GetStokFotoListV3/F, GetStokFoto/F/NAME, GetFormDosyasiListV3/F, GetFormDosyasi/F/NAME                  (DosyaUclari)
//   POST GetCariHesapEkstre/F/U/pwd/DB, GetCariEkstreFile/F/U/pwd/FORMAT/NAME, SendCariEkstreMail/F/U/pwd         (CariUclari)
//   POST GetGenelEvrakList (JSON), EvrakGonderV2/F/DB (binary), GET Gelenler: what the app sent                  (EvrakUclari)
//   POST GetSiparisOnaylamaList, SiparisOnaylamaOnayla, SiparisOnaylamaReddet, GetSiparisSatirlari, GenelEvrakIndir ... (JSON) (EvrakServisUclari)
//   POST PashaBankOdemeIste/F/DB, PashaBankOdemeSorgula/F/DB: payments stay unpaid                               (PashaBankUclari)
using System;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using CompanyService;

var builder = WebApplication.CreateBuilder(args);
var config = builder.Configuration;

string Klasor(string deger, string varsayilan)
{
    string yol = string.IsNullOrEmpty(deger) ? varsayilan : deger;
    if (Path.IsPathRooted(yol))
        return yol;
    string icerik = Path.Combine(builder.Environment.ContentRootPath, yol);
    return Directory.Exists(icerik) || yol != "seed" ? icerik : Path.Combine(AppContext.BaseDirectory, yol);
}

// One data folder per port, so that services started side by side keep apart.
string port = new Uri((config["urls"] ?? "http://127.0.0.1:5080").Split(';')[0].Replace("*", "localhost").Replace("+", "localhost")).Port.ToString();
var vt = new Veritabani(
    Klasor(config["SeedFolder"], "seed"),
    Klasor(config["DataFolder"], Path.Combine(Path.GetTempPath(), "fenvelia-companyservice-" + port)),
    config.GetValue("Version", 31100));
vt.Kur();
Console.WriteLine("CompanyService data: " + vt.DataFolder);

var app = builder.Build();
GirisUclari.Ekle(app, vt);
TabloUclari.Ekle(app, vt);
DosyaUclari.Ekle(app, vt);
CariUclari.Ekle(app, vt);
EvrakUclari.Ekle(app, vt);
EvrakServisUclari.Ekle(app, vt);
PashaBankUclari.Ekle(app, vt);
app.Run();
