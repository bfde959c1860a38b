// Stands in for the company service's URL reading: path segments as the app's UrlEncode writes them ('+' is a space).
using System;
using System.Linq;
using System.Web;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Features;

namespace CompanyService
{
    public static class Yol
    {
        /// <summary>The decoded path segments after the endpoint's name, e.g. /KullaniciKontroluV2/F/U/S gives [F, U, S].</summary>
        public static string[] Parcalar(HttpContext context)
        {
            string ham = context.Features.Get<IHttpRequestFeature>()?.RawTarget ?? context.Request.Path.Value ?? "";
            int soru = ham.IndexOf('?');
            if (soru >= 0)
                ham = ham.Substring(0, soru);
            return ham.Split('/', StringSplitOptions.RemoveEmptyEntries).Skip(1).Select(p => HttpUtility.UrlDecode(p)).ToArray();
        }

        public static string Parca(string[] parcalar, int sira) => sira < parcalar.Length ? parcalar[sira] : "";
    }
}
