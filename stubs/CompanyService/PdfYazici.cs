// Stands in for the company service's PDF printer: lines of text on A4 pages, as a plain PDF 1.4 file.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace CompanyService
{
    public static class PdfYazici
    {
        /// <summary>One A4 page per 50 lines, Courier; letters that WinAnsi lacks (ş ğ ı İ Ş Ğ) written as their Latin bases.</summary>
        public static byte[] Yaz(List<string> satirMetinleri)
        {
            var sayfalar = new List<List<string>>();
            for (int i = 0; i < satirMetinleri.Count; i += 50)
                sayfalar.Add(satirMetinleri.Skip(i).Take(50).ToList());

            var nesneler = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", sayfalar.Select((_, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + sayfalar.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>",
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
