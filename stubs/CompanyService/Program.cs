// Stands in for the company's Fenvelia service in front of its Mikro databases: answers the app's calls from SQLite files built from seed/.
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

var vt = new Veritabani(
    Klasor(config["SeedFolder"], "seed"),
    Klasor(config["DataFolder"], Path.Combine(Path.GetTempPath(), "fenvelia-companyservice")),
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
