// Stands in for the company service's reading of FenveliaServisBase's JSON (FenveliaServisBilgileri: FirmaID, MikroDBName, KullaniciAdi, Sifre).
using System;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace CompanyService
{
    /// <summary>
    /// Reads FirmaID, MikroDBName, KullaniciAdi and Sifre from the root's FenveliaServisBilgileri
    /// object, matching property names without regard to case; a missing or non-object section, or
    /// a missing or null property, leaves an empty string.
    /// </summary>
    public class ServisBilgileri
    {
        /// <summary>JSON as the service writes it, Turkish letters kept as they are.</summary>
        public static readonly JsonSerializerOptions Json = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        public string FirmaID = "", MikroDBName = "", KullaniciAdi = "", Sifre = "";

        public static ServisBilgileri Oku(JsonElement kok)
        {
            var b = new ServisBilgileri();
            if (Ozellik(kok, "FenveliaServisBilgileri") is JsonElement s && s.ValueKind == JsonValueKind.Object)
            {
                b.FirmaID = Metin(s, "FirmaID");
                b.MikroDBName = Metin(s, "MikroDBName");
                b.KullaniciAdi = Metin(s, "KullaniciAdi");
                b.Sifre = Metin(s, "Sifre");
            }
            return b;
        }

        /// <summary>A property by name, case not minded (Newtonsoft writes the class's own names).</summary>
        public static JsonElement? Ozellik(JsonElement o, string ad)
        {
            if (o.ValueKind != JsonValueKind.Object)
                return null;
            foreach (var p in o.EnumerateObject())
                if (string.Equals(p.Name, ad, StringComparison.OrdinalIgnoreCase))
                    return p.Value;
            return null;
        }

        public static string Metin(JsonElement o, string ad)
        {
            var e = Ozellik(o, ad);
            if (e == null || e.Value.ValueKind == JsonValueKind.Null)
                return "";
            return e.Value.ValueKind == JsonValueKind.String ? e.Value.GetString() : e.Value.GetRawText();
        }

        public static int Sayi(JsonElement o, string ad)
        {
            var e = Ozellik(o, ad);
            if (e == null)
                return 0;
            if (e.Value.ValueKind == JsonValueKind.Number)
                return e.Value.GetInt32();
            return int.TryParse(Metin(o, ad), out int s) ? s : 0;
        }

        public static bool Mantiksal(JsonElement o, string ad)
        {
            var e = Ozellik(o, ad);
            return e != null && e.Value.ValueKind == JsonValueKind.True;
        }
    }
}
