// Stands in for the company service's statement file maker: a customer's statement as csv, xls (Excel's XML sheet) or pdf.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;

namespace CompanyService
{
    public static class EkstreDosyasi
    {
        static readonly string[] Basliklar = { "Tarih", "Vade", "Evrak", "Açıklama", "Borç", "Alacak", "Bakiye" };

        /// <summary>Rows: date, due date, document, text, debit, credit, balance. Null for a format it cannot make (jpg ...).</summary>
        public static byte[] Olustur(string format, string baslik, List<object[]> satirlar)
        {
            switch ((format ?? "").ToLowerInvariant())
            {
                case "csv":
                    return Csv(satirlar);
                case "xls":
                    return Xls(baslik, satirlar);
                case "pdf":
                    return Pdf(baslik, satirlar);
                default:
                    return null;
            }
        }

        static string Metin(object o) => o switch
        {
            DateTime t => t.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture),
            double d => d.ToString("N2", CultureInfo.GetCultureInfo("tr-TR")),
            _ => Convert.ToString(o, CultureInfo.InvariantCulture) ?? "",
        };

        static byte[] Csv(List<object[]> satirlar)
        {
            var sb = new StringBuilder();
            sb.AppendLine(string.Join(";", Basliklar));
            foreach (var s in satirlar)
                sb.AppendLine(string.Join(";", s.Select(o => Metin(o).Replace(";", ","))));
            return Encoding.UTF8.GetPreamble().Concat(Encoding.UTF8.GetBytes(sb.ToString())).ToArray();
        }

        static byte[] Xls(string baslik, List<object[]> satirlar)
        {
            var sb = new StringBuilder();
            sb.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            sb.AppendLine("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">");
            sb.AppendLine("<Worksheet ss:Name=\"Ekstre\"><Table>");
            sb.AppendLine("<Row><Cell><Data ss:Type=\"String\">" + SecurityElement.Escape(baslik) + "</Data></Cell></Row>");
            sb.AppendLine("<Row>" + string.Concat(Basliklar.Select(b => "<Cell><Data ss:Type=\"String\">" + b + "</Data></Cell>")) + "</Row>");
            foreach (var s in satirlar)
            {
                sb.Append("<Row>");
                foreach (var o in s)
                {
                    if (o is double d)
                        sb.Append("<Cell><Data ss:Type=\"Number\">" + d.ToString(CultureInfo.InvariantCulture) + "</Data></Cell>");
                    else
                        sb.Append("<Cell><Data ss:Type=\"String\">" + SecurityElement.Escape(Metin(o)) + "</Data></Cell>");
                }
                sb.AppendLine("</Row>");
            }
            sb.AppendLine("</Table></Worksheet></Workbook>");
            return Encoding.UTF8.GetBytes(sb.ToString());
        }

        static byte[] Pdf(string baslik, List<object[]> satirlar)
        {
            var satirMetinleri = new List<string> { baslik, "", string.Join("  ", Basliklar) };
            satirMetinleri.AddRange(satirlar.Select(s => string.Join("  ", s.Select(Metin))));
            return PdfYazici.Yaz(satirMetinleri);
        }
    }
}
