using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.Database.Sqlite
{
    /// <summary>
    /// The phone's own settings in the AYARLAR table of the settings database (AppBase.GetAyarlarDbPath,
    /// made by FenveliaFirmaBilgileriSqlite.AyarlarDbOlustur): one row per setting name.
    /// </summary>
    public static class AyarlarSqlite
    {
        //  ==============================  GET METHODS  ==============================//
        /// <summary>
        /// Which list the basket's add button opens (the index of EvrakGirisiSepet's picker); 0, the standard
        /// view, when nothing is saved yet or the value cannot be read.
        /// </summary>
        public static int GetStokEklemeListeSecenek(SqliteConnection connection)
        {
            int sonuc = 0;
            try
            {
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT ayar_degeri FROM AYARLAR WHERE ayar_adi=@ayar_adi";
                    command.Parameters.AddWithValue("@ayar_adi", "StokEklemeListeSecenek");
                    object deger = command.ExecuteScalar();
                    if (deger != null && !int.TryParse(deger.ToString(), out sonuc))
                        sonuc = 0;
                }
            }
            catch (SqliteException) { }

            return sonuc;
        }

        //  ==============================  SET METHODS  ==============================//
        public static void SetStokEklemeListeSecenek(SqliteConnection connection, int secenek)
        {
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "INSERT OR REPLACE INTO AYARLAR (ayar_adi,ayar_degeri) VALUES (@ayar_adi,@ayar_degeri)";
                command.Parameters.AddWithValue("@ayar_adi", "StokEklemeListeSecenek");
                command.Parameters.AddWithValue("@ayar_degeri", secenek.ToString());
                command.ExecuteNonQuery();
            }
        }
    }
}
