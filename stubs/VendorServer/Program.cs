// Stands in for the vendor's licence server (server.example, servis.example): FirmaKurulum and GetLisansBilgileri always refuse; GetServisBilgileri answers the company service's address.
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using VendorServer;

var builder = WebApplication.CreateBuilder(args);
var config = builder.Configuration;

string certFolder = config["CertFolder"] ?? "cert";
if (!Path.IsPathRooted(certFolder))
    certFolder = Path.Combine(builder.Environment.ContentRootPath, certFolder);
X509Certificate2 certificate = VendorCertificate.LoadOrCreate(certFolder);

builder.WebHost.ConfigureKestrel(k =>
{
    k.Listen(IPAddress.Loopback, config.GetValue("HttpPort", 80));
    k.Listen(IPAddress.Loopback, config.GetValue("HttpsPort", 443), o => o.UseHttps(certificate));
});

var app = builder.Build();

// The app posts [company number, setup password, device id, ""] and reads a JSON integer:
// 1 accepted, -1 wrong company number or password, -2 device limit full. This server never accepts.
app.MapPost("/FirmaKurulum", async (HttpRequest request) =>
{
    string body = await new StreamReader(request.Body).ReadToEndAsync();
    string firma = "";
    try { firma = JsonSerializer.Deserialize<string[]>(body)?[0] ?? ""; } catch { }
    Console.WriteLine("FirmaKurulum refused for company " + firma);
    return Results.Text("-1", "application/json");
});

// Answers the JSON list [inside address, outside address, ""] of the company service.
app.MapGet("/GetServisBilgileri/{firma}", (string firma) =>
{
    string[] bilgiler =
    {
        config["CompanyService:YurticiAdres"] ?? "",
        config["CompanyService:DisaridanAdres"] ?? "",
        ""
    };
    return Results.Text(JsonSerializer.Serialize(bilgiler), "application/json");
});

// The login's licence check asks which modules the company may use (a JSON list of module names). This server never
// grants a licence: it answers the refusal text, which the app reads as no licence.
app.MapGet("/GetLisansBilgileri/{**yol}", () => Results.Text("Hata : Bu firma için lisans bulunamadı", "text/plain"));

app.Run();
