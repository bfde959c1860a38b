/*
 * Turns one report table into a shareable file held in a MemoryStream. Olustur picks a writer by
 * the lower-cased format name. Each writer builds the whole text in a StringBuilder, writes it to
 * the stream and rewinds the stream to position 0 so the caller reads it from the start. The csv
 * writer quotes cells where needed and the xls writer XML-escapes every cell. The pdf writer
 * splits the lines into pages and builds its object table and cross-reference by hand.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security;
using System.Text;

namespace Fenvelia.Mikro.Rapor.Genel
{
    /// <summary>
    /// Writes a report table (a title, column headers and rows of cells) to a file format the
    /// report pages share: csv (semicolon separated, UTF-8), xls (an Excel 2003 XML workbook) or
    /// pdf (one text page per 50 rows). Returns "" and the file, or an answer starting with "Hata"
    /// for a format it cannot write (jpg: no image encoder in the app).
    /// </summary>
    public static class RaporPaylasHelper
    {
        public static string Olustur(string format, string baslik, List<string> basliklar, List<List<string>> satirlar, out MemoryStream sonuc)
        {
            sonuc = new MemoryStream();
            // A null format becomes "" and falls to the default answer. The stream is created
            // before the switch, so an error answer still leaves an empty stream in sonuc.
            switch ((format ?? "").ToLowerInvariant())
            {
                case "csv":
                    CsvYaz(sonuc, basliklar, satirlar);
                    return "";
                case "xls":
                    XlsYaz(sonuc, baslik, basliklar, satirlar);
                    return "";
                case "pdf":
                    PdfYaz(sonuc, baslik, basliklar, satirlar);
                    return "";
                default:
                    return "Hata : " + format + " biçiminde paylaşım yapılamıyor.";
            }
        }

        /// <summary>A number as the reports show it (Turkish culture, two decimals).</summary>
        public static string Sayi(double deger)
        {
            // Turkish culture groups thousands with '.' and uses ',' for decimals, so 1234.5
            // becomes "1.234,50".
            return deger.ToString("N2", CultureInfo.CreateSpecificCulture("tr-TR"));
        }

        static void CsvYaz(MemoryStream ms, List<string> basliklar, List<List<string>> satirlar)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Join(";", basliklar.ConvertAll(CsvHucre)));
            foreach (List<string> satir in satirlar)
                sb.AppendLine(string.Join(";", satir.ConvertAll(CsvHucre)));
            // The UTF-8 byte order mark goes first so spreadsheet programs read Turkish letters
            // correctly; Encoding.UTF8.GetBytes below adds no mark of its own.
            byte[] data = new UTF8Encoding(true).GetPreamble();
            ms.Write(data, 0, data.Length);
            data = Encoding.UTF8.GetBytes(sb.ToString());
            ms.Write(data, 0, data.Length);
            ms.Position = 0;
        }

        static string CsvHucre(string hucre)
        {
            hucre = hucre ?? "";
            // A cell holding the separator, a quote or a line break is quoted, with inner quotes
            // doubled: a"b;c becomes "a""b;c". Commas need no quoting because the separator is
            // ';'.
            return hucre.IndexOfAny(new[] { ';', '"', '\n', '\r' }) >= 0 ? "\"" + hucre.Replace("\"", "\"\"") + "\"" : hucre;
        }

        static void XlsYaz(MemoryStream ms, string baslik, List<string> basliklar, List<List<string>> satirlar)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            sb.AppendLine("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">");
            // The sheet name is cut to Excel's 31-character limit before escaping, so an XML
            // entity such as &amp; is never split.
            sb.AppendLine("<Worksheet ss:Name=\"" + SecurityElement.Escape(baslik.Length > 31 ? baslik.Substring(0, 31) : baslik) + "\"><Table>");
            XlsSatir(sb, basliklar);
            foreach (List<string> satir in satirlar)
                XlsSatir(sb, satir);
            sb.AppendLine("</Table></Worksheet></Workbook>");
            byte[] data = Encoding.UTF8.GetBytes(sb.ToString());
            ms.Write(data, 0, data.Length);
            ms.Position = 0;
        }

        static void XlsSatir(StringBuilder sb, List<string> hucreler)
        {
            sb.Append("<Row>");
            foreach (string hucre in hucreler)
                sb.Append("<Cell><Data ss:Type=\"String\">" + SecurityElement.Escape(hucre ?? "") + "</Data></Cell>");
            sb.AppendLine("</Row>");
        }

        static void PdfYaz(MemoryStream ms, string baslik, List<string> basliklar, List<List<string>> satirlar)
        {
            // Title and header are the first two text lines, so they appear on the first page
            // only. Even with no rows there are two lines, so there is always at least one page.
            List<string> metin = new List<string> { baslik, string.Join(" | ", basliklar) };
            foreach (List<string> satir in satirlar)
                metin.Add(string.Join(" | ", satir));

            List<string> sayfalar = new List<string>();
            for (int i = 0; i < metin.Count; i += 50)
            {
                // Each content stream starts a text block in 9-point F1 at (30, 810) with 12-point
                // leading. Every line is shown and then T* moves down, so the 50th line sits about
                // 222 points above the bottom of the 842-point page.
                StringBuilder icerik = new StringBuilder("BT /F1 9 Tf 30 810 Td 12 TL\n");
                for (int j = i; j < Math.Min(i + 50, metin.Count); j++)
                    icerik.Append("(" + PdfMetin(metin[j]) + ") Tj T*\n");
                icerik.Append("ET");
                sayfalar.Add(icerik.ToString());
            }

            List<string> nesneler = new List<string>();
            nesneler.Add("<< /Type /Catalog /Pages 2 0 R >>");
            List<string> kidler = new List<string>();
            for (int i = 0; i < sayfalar.Count; i++)
                kidler.Add((4 + i * 2) + " 0 R");
            nesneler.Add("<< /Type /Pages /Kids [" + string.Join(" ", kidler) + "] /Count " + sayfalar.Count + " >>");
            nesneler.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            for (int i = 0; i < sayfalar.Count; i++)
            {
                nesneler.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + i * 2) + " 0 R >>");
                nesneler.Add("<< /Length " + Encoding.ASCII.GetByteCount(sayfalar[i]) + " >>\nstream\n" + sayfalar[i] + "\nendstream");
            }

            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> konumlar = new List<int>();
            for (int i = 0; i < nesneler.Count; i++)
            {
                // These offsets are counted in characters. They equal byte offsets only because
                // everything appended is ASCII after PdfMetin.
                konumlar.Add(pdf.Length);
                pdf.Append((i + 1) + " 0 obj\n" + nesneler[i] + "\nendobj\n");
            }
            int xref = pdf.Length;
            // The table starts with the free entry for object 0, so /Size is the object count plus
            // one. Each entry is exactly 20 bytes: a 10-digit offset, a 5-digit generation, a
            // flag, and the spaces and newline between them.
            pdf.Append("xref\n0 " + (nesneler.Count + 1) + "\n0000000000 65535 f \n");
            foreach (int konum in konumlar)
                pdf.Append(konum.ToString("D10") + " 00000 n \n");
            pdf.Append("trailer\n<< /Size " + (nesneler.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            byte[] data = Encoding.ASCII.GetBytes(pdf.ToString());
            ms.Write(data, 0, data.Length);
            ms.Position = 0;
        }

        /// <summary>
        /// Text for the PDF's standard font: Turkish letters it lacks become their plain Latin
        /// forms, other non-ASCII characters a '?', and PDF's special characters are escaped.
        /// </summary>
        static string PdfMetin(string metin)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in metin ?? "")
            {
                char d = c;
                switch (c)
                {
                    case 'ş': d = 's'; break;
                    case 'Ş': d = 'S'; break;
                    case 'ğ': d = 'g'; break;
                    case 'Ğ': d = 'G'; break;
                    case 'ı': d = 'i'; break;
                    case 'İ': d = 'I'; break;
                    case 'ç': d = 'c'; break;
                    case 'Ç': d = 'C'; break;
                    case 'ö': d = 'o'; break;
                    case 'Ö': d = 'O'; break;
                    case 'ü': d = 'u'; break;
                    case 'Ü': d = 'U'; break;
                }
                // The Latin mapping above has to run first, or the Turkish letters would also
                // become '?'.
                if (d > 126)
                    d = '?';
                // The text sits inside a PDF literal string, so "Şube (A)" is written as Sube
                // \(A\).
                if (d == '(' || d == ')' || d == '\\')
                    sb.Append('\\');
                sb.Append(d);
            }
            return sb.ToString();
        }
    }
}
