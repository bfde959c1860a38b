/*
 * Stores OfflineEvrakV2 records as rows of OFFLINE_EVRAKLAR_V2. Parametreler maps a record onto
 * the column parameters shared by insert and update, and Oku maps rows back into records. Dates
 * are kept as DateTime ticks in INTEGER columns, the flag as 0/1, and the serialized record as a
 * BLOB. Insert and the readers create the table first, so they work on a fresh database, while
 * update and delete expect it to exist. Errors are swallowed: writers return false and readers
 * return whatever they had read.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// The offline queue (OFFLINE_EVRAKLAR_V2) in the phone's offline database. Every method works
    /// on the connection it is given.
    /// </summary>
    public static class OfflineEvrakSqlite
    {
        public static void OfflineTabloOlusturV2(SqliteConnection connection)
        {
            using (var command = connection.CreateCommand())
            {
                // AUTOINCREMENT makes SQLite hand out ever-growing numbers that are not reused
                // after a delete, which the newest-first ordering depends on.
                command.CommandText = "CREATE TABLE IF NOT EXISTS OFFLINE_EVRAKLAR_V2 (OfflineRECno INTEGER PRIMARY KEY AUTOINCREMENT, Tipi INTEGER, AktarimDurumu INTEGER, Evrak BLOB, YeniKayit INTEGER, KayitTarihi INTEGER, AktarilmaTarihi INTEGER, HataString TEXT)";
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Adds the record and gives it its new OfflineRECno. False when the write fails.
        /// </summary>
        public static bool EvrakOfflineKaydetV2(SqliteConnection connection, OfflineEvrakV2 evrak)
        {
            try
            {
                // Creating the table here lets the first save on a new database succeed.
                OfflineTabloOlusturV2(connection);
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "INSERT INTO OFFLINE_EVRAKLAR_V2 (Tipi,AktarimDurumu,Evrak,YeniKayit,KayitTarihi,AktarilmaTarihi,HataString) VALUES (@Tipi,@AktarimDurumu,@Evrak,@YeniKayit,@KayitTarihi,@AktarilmaTarihi,@HataString)";
                    Parametreler(command, evrak);
                    command.ExecuteNonQuery();
                }
                using (var command = connection.CreateCommand())
                {
                    // last_insert_rowid is kept per connection, so it must run on the same
                    // connection right after the insert. With an INTEGER PRIMARY KEY, the rowid is
                    // the OfflineRECno.
                    command.CommandText = "SELECT last_insert_rowid()";
                    // The caller's object is updated in place, so it can be handed to
                    // EvrakOfflineGuncelleV2 later.
                    evrak.OfflineRECno = Convert.ToInt32(command.ExecuteScalar());
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Rewrites the record with the same OfflineRECno. False when the write fails or no such
        /// record is kept.
        /// </summary>
        public static bool EvrakOfflineGuncelleV2(SqliteConnection connection, OfflineEvrakV2 evrak)
        {
            try
            {
                using (var command = connection.CreateCommand())
                {
                    // Every column except the key is rewritten from the object, so a record should
                    // be read in full before a partial change is saved.
                    command.CommandText = "UPDATE OFFLINE_EVRAKLAR_V2 SET Tipi=@Tipi,AktarimDurumu=@AktarimDurumu,Evrak=@Evrak,YeniKayit=@YeniKayit,KayitTarihi=@KayitTarihi,AktarilmaTarihi=@AktarilmaTarihi,HataString=@HataString WHERE OfflineRECno=@OfflineRECno";
                    Parametreler(command, evrak);
                    command.Parameters.AddWithValue("@OfflineRECno", evrak.OfflineRECno);
                    // Zero changed rows gives false, for example when an unsaved record still has
                    // OfflineRECno 0.
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch
            {
                return false;
            }
        }

        public static bool EvrakOfflineSil(SqliteConnection connection, int OfflineRECno)
        {
            try
            {
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "DELETE FROM OFFLINE_EVRAKLAR_V2 WHERE OfflineRECno=@OfflineRECno";
                    command.Parameters.AddWithValue("@OfflineRECno", OfflineRECno);
                    // True only when a row with that number was actually deleted; an unknown
                    // number gives false.
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The record with this number; an empty record (OfflineRECno 0) when none is kept.
        /// </summary>
        public static OfflineEvrakV2 GetOfflineEvrakV2(SqliteConnection connection, int OfflineRECno)
        {
            List<OfflineEvrakV2> liste = Oku(connection, " WHERE OfflineRECno=@OfflineRECno", command => command.Parameters.AddWithValue("@OfflineRECno", OfflineRECno));
            // OfflineRECno is the primary key, so at most one row can match.
            return liste.Count > 0 ? liste[0] : new OfflineEvrakV2();
        }

        /// <summary>
        /// Records newest first. A state other than Hepsi keeps only records in that state; with
        /// tarih_filtresi only those saved in the last -gun days (gun is negative, -15 for two weeks)
        /// are kept.
        /// </summary>
        public static List<OfflineEvrakV2> GetOfflineEvraklarV2(SqliteConnection connection, enum_EvrakAktarimDurumu durum = enum_EvrakAktarimDurumu.Hepsi, bool tarih_filtresi = false, int gun = 0)
        {
            // The always-true start lets each optional filter be appended with AND, whichever
            // filters are chosen.
            string kosul = " WHERE 1=1";
            if (durum != enum_EvrakAktarimDurumu.Hepsi)
                kosul += " AND AktarimDurumu=@AktarimDurumu";
            if (tarih_filtresi)
                kosul += " AND KayitTarihi>=@baslangic";
            return Oku(connection, kosul, command =>
            {
                command.Parameters.AddWithValue("@AktarimDurumu", (int)durum);
                // The limit is the ticks of midnight today moved by gun days. With gun = -15,
                // records saved from midnight fifteen days ago onward pass; with the default 0,
                // only today's records pass.
                command.Parameters.AddWithValue("@baslangic", DateTime.Today.AddDays(gun).Ticks);
            });
        }

        static List<OfflineEvrakV2> Oku(SqliteConnection connection, string kosul, Action<SqliteCommand> parametreler)
        {
            List<OfflineEvrakV2> result = new List<OfflineEvrakV2>();
            try
            {
                OfflineTabloOlusturV2(connection);
                using (var command = connection.CreateCommand())
                {
                    // Newest first relies on OfflineRECno growing with every insert.
                    command.CommandText = "SELECT OfflineRECno,Tipi,AktarimDurumu,Evrak,YeniKayit,KayitTarihi,AktarilmaTarihi,HataString FROM OFFLINE_EVRAKLAR_V2" + kosul + " ORDER BY OfflineRECno DESC";
                    // The caller's callback binds the parameters its condition refers to.
                    parametreler(command);
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            OfflineEvrakV2 item = new OfflineEvrakV2();
                            item.OfflineRECno = Convert.ToInt32(reader[0]);
                            item.Tipi = (Enumler.enum_AndroidAktarimTipi)Convert.ToInt32(reader[1]);
                            item.AktarimDurumu = (enum_EvrakAktarimDurumu)Convert.ToInt32(reader[2]);
                            // A NULL blob becomes an empty array, the same as the constructor's
                            // default.
                            item.Evrak = reader.IsDBNull(3) ? new byte[0] : (byte[])reader[3];
                            item.YeniKayit = Convert.ToInt32(reader[4]) != 0;
                            // Ticks come back as a DateTime with unspecified Kind. An
                            // AktarilmaTarihi saved as DateTime.MinValue reads back as MinValue.
                            item.KayitTarihi = new DateTime(Convert.ToInt64(reader[5]));
                            item.AktarilmaTarihi = new DateTime(Convert.ToInt64(reader[6]));
                            item.HataString = reader.IsDBNull(7) ? "" : reader[7].ToString();
                            result.Add(item);
                        }
                    }
                }
            }
            catch { }
            return result;
        }

        /// <summary>
        /// Insert and update share this so both use the same column encoding. Null Evrak and
        /// HataString become an empty array or string, so neither is written as NULL.
        /// </summary>
        static void Parametreler(SqliteCommand command, OfflineEvrakV2 evrak)
        {
            command.Parameters.AddWithValue("@Tipi", (int)evrak.Tipi);
            command.Parameters.AddWithValue("@AktarimDurumu", (int)evrak.AktarimDurumu);
            command.Parameters.AddWithValue("@Evrak", evrak.Evrak ?? new byte[0]);
            command.Parameters.AddWithValue("@YeniKayit", evrak.YeniKayit ? 1 : 0);
            command.Parameters.AddWithValue("@KayitTarihi", evrak.KayitTarihi.Ticks);
            command.Parameters.AddWithValue("@AktarilmaTarihi", evrak.AktarilmaTarihi.Ticks);
            command.Parameters.AddWithValue("@HataString", evrak.HataString ?? "");
        }
    }
}
