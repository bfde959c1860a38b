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

        /// <summary>One A4 page per 50 lines, Helvetica; letters that WinAnsi lacks (ş ğ ı İ Ş Ğ) written as their Latin bases.</summary>
        static byte[] Pdf(string baslik, List<object[]> satirlar)
        {
            var satirMetinleri = new List<string> { baslik, "" , string.Join("  ", Basliklar) };
            satirMetinleri.AddRange(satirlar.Select(s => string.Join("  ", s.Select(Metin))));
            var sayfalar = new List<List<string>>();
            for (int i = 0; i < satirMetinleri.Count; i += 50)
                sayfalar.Add(satirMetinleri.Skip(i).Take(50).ToList());

            var nesneler = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", sayfalar.Select((_, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + sayfalar.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
            };
            foreach (var sayfa in sayfalar)
            {
                var icerik = new StringBuilder("BT /F1 9 Tf 40 800 Td 12 TL\n");
                foreach (string satir in sayfa)
                    icerik.Append("(" + PdfMetni(satir) + ") Tj T*\n");
                icerik.Append("ET");
                int akis = nesneler.Count + 2;
                nesneler.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + akis + " 0 R >>");
                nesneler.Add("<< /Length " + Latin(icerik.ToString()).Length + " >>\nstream\n" + icerik + "\nendstream");
            }

            var ms = new MemoryStream();
            void Yaz(string s) { byte[] b = Latin(s); ms.Write(b, 0, b.Length); }
            Yaz("%PDF-1.4\n");
            var konumlar = new List<long>();
            for (int i = 0; i < nesneler.Count; i++)
            {
                konumlar.Add(ms.Position);
                Yaz((i + 1) + " 0 obj\n" + nesneler[i] + "\nendobj\n");
            }
            long xref = ms.Position;
            Yaz("xref\n0 " + (nesneler.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long k in konumlar)
                Yaz(k.ToString("D10") + " 00000 n \n");
            Yaz("trailer\n<< /Size " + (nesneler.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return ms.ToArray();
        }

        static string PdfMetni(string s) =>
            s.Replace("ş", "s").Replace("Ş", "S").Replace("ğ", "g").Replace("Ğ", "G").Replace("ı", "i").Replace("İ", "I")
             .Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");

        static byte[] Latin(string s) => Encoding.Latin1.GetBytes(s);
    }
}
