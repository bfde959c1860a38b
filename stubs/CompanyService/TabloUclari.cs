// Stands in for the company service's table sync endpoints (Guncelleme, the database check): table structures, row counts and rows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Data.Sqlite;

namespace CompanyService
{
    /// <summary>
    /// Every request here is a POST to NAME/FIRMA/MIKRODB whose body a BinaryWriter wrote, starting with the user name and
    /// the password as EncryptText sends it. Every answer is BinaryPaket (gzip, 27 header bytes) around a BinaryWriter's
    /// bytes that start with a boolean: true when the company, database, user and password are right (then the data
    /// follows), false otherwise (nothing follows).
    /// </summary>
    public static class TabloUclari
    {
        public static void Ekle(WebApplication app, Veritabani vt)
        {
            // Body: user, password, Int32 N, N table names.
            // Answer: true, then one string per table asked: its columns as "name TYPE" joined by ",", "" when the service has no such table.
            app.MapPost("/V16_GetTabloYapisiTopluV2/{**yol}", async (HttpContext c) =>
            {
                var (con, br) = await Ac(c, vt);
                if (con == null)
                    return Cevap(false, null);
                using (con)
                {
                    int adet = br.ReadInt32();
                    return Cevap(true, bw =>
                    {
                        for (int i = 0; i < adet; i++)
                        {
                            var kolonlar = Kolonlar(con, br.ReadString());
                            bw.Write(string.Join(",", kolonlar.Select(k => k.ad + " " + k.tip)));
                        }
                    });
                }
            });

            // Body: user, password, Int32 N, N table names. Answer: true, then one Int32 row count per table asked (0 when missing).
            app.MapPost("/V16_GetTabloKayitSayilariV2/{**yol}", async (HttpContext c) =>
            {
                var (con, br) = await Ac(c, vt);
                if (con == null)
                    return Cevap(false, null);
                using (con)
                {
                    int adet = br.ReadInt32();
                    return Cevap(true, bw =>
                    {
                        for (int i = 0; i < adet; i++)
                        {
                            string tablo = br.ReadString();
                            if (Kolonlar(con, tablo).Count == 0)
                            {
                                bw.Write(0);
                                continue;
                            }
                            using var cmd = con.CreateCommand();
                            cmd.CommandText = "SELECT COUNT(*) FROM \"" + tablo + "\"";
                            bw.Write(Convert.ToInt32(cmd.ExecuteScalar()));
                        }
                    });
                }
            });

            // Body: user, password, table name, Int32 N, N column names (the phone's own columns of that table).
            // Answer: true, Int32 row count, then per row one value per column asked, in that order, each a tag byte and the value:
            // 0 null (also for a column the service's table lacks), 1 Int64, 2 Double, 3 String, 4 Int32 length and bytes (BLOB, Guid).
            app.MapPost("/V16_GetTabloVerileriV2/{**yol}", async (HttpContext c) =>
            {
                var (con, br) = await Ac(c, vt);
                if (con == null)
                    return Cevap(false, null);
                using (con)
                {
                    string tablo = br.ReadString();
                    int adet = br.ReadInt32();
                    var istenen = new List<string>();
                    for (int i = 0; i < adet; i++)
                        istenen.Add(br.ReadString());

                    var mevcut = Kolonlar(con, tablo).Select(k => k.ad).ToList();
                    if (mevcut.Count == 0)
                        return Cevap(true, bw => bw.Write(0));

                    // Column names go into the SQL only as the table itself names them.
                    string secim = string.Join(",", istenen.Select(k =>
                    {
                        string ad = mevcut.FirstOrDefault(m => string.Equals(m, k, StringComparison.OrdinalIgnoreCase));
                        return ad == null ? "NULL" : "\"" + ad + "\"";
                    }));
                    using var cmd = con.CreateCommand();
                    cmd.CommandText = "SELECT " + (secim == "" ? "NULL" : secim) + " FROM \"" + tablo + "\" ORDER BY rowid";
                    var satirlar = new List<object[]>();
                    using (var r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            var satir = new object[istenen.Count];
                            for (int i = 0; i < istenen.Count; i++)
                                satir[i] = r.IsDBNull(i) ? null : r.GetValue(i);
                            satirlar.Add(satir);
                        }
                    }
                    return Cevap(true, bw =>
                    {
                        bw.Write(satirlar.Count);
                        foreach (var satir in satirlar)
                            foreach (var deger in satir)
                                DegerYaz(bw, deger);
                    });
                }
            });
        }

        static void DegerYaz(BinaryWriter bw, object deger)
        {
            switch (deger)
            {
                case null:
                    bw.Write((byte)0);
                    break;
                case long l:
                    bw.Write((byte)1);
                    bw.Write(l);
                    break;
                case double d:
                    bw.Write((byte)2);
                    bw.Write(d);
                    break;
                case byte[] b:
                    bw.Write((byte)4);
                    bw.Write(b.Length);
                    bw.Write(b);
                    break;
                default:
                    bw.Write((byte)3);
                    bw.Write(Convert.ToString(deger, System.Globalization.CultureInfo.InvariantCulture));
                    break;
            }
        }

        /// <summary>The table's columns (name, declared type) from SQLite itself; empty when there is no such table.</summary>
        public static List<(string ad, string tip)> Kolonlar(SqliteConnection con, string tablo)
        {
            var liste = new List<(string, string)>();
            using var cmd = con.CreateCommand();
            cmd.CommandText = "SELECT name, type FROM pragma_table_info(@t)";
            cmd.Parameters.AddWithValue("@t", tablo ?? "");
            using var r = cmd.ExecuteReader();
            while (r.Read())
                liste.Add((r.GetString(0), r.GetString(1)));
            return liste;
        }

        /// <summary>Reads the body, checks company, database, user and password; the connection is null when any is wrong.</summary>
        static async Task<(SqliteConnection, BinaryReader)> Ac(HttpContext c, Veritabani vt)
        {
            string[] p = Yol.Parcalar(c);
            var ms = new MemoryStream();
            await c.Request.Body.CopyToAsync(ms);
            ms.Position = 0;
            var br = new BinaryReader(ms);
            try
            {
                string kullanici = br.ReadString();
                string sifre = br.ReadString();
                if (!vt.KullaniciKontrolSifreli(kullanici, sifre))
                    return (null, br);
            }
            catch (EndOfStreamException)
            {
                return (null, br);
            }
            return (vt.MikroAc(Yol.Parca(p, 0), Yol.Parca(p, 1)), br);
        }

        static IResult Cevap(bool tamam, Action<BinaryWriter> yaz)
        {
            var ms = new MemoryStream();
            using (var bw = new BinaryWriter(ms, System.Text.Encoding.UTF8, true))
            {
                bw.Write(tamam);
                if (tamam)
                    yaz(bw);
            }
            return Results.Bytes(BinaryPaket.Paketle(ms.ToArray()), "application/octet-stream");
        }
    }
}
