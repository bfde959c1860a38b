using Fenvelia.Mikro.Database.Sqlite.Extension;
using Fenvelia.Mikro.XamarinForms;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.ParametreTanimlari
{
    public static class ParametreSqlite
    {
        //  ==============================  GET METHODS  ==============================//
        /// <summary>
        /// Reads the stored values of one parameter group (program, user, main group, subgroup) from
        /// the company database's _FENVELIA_PARAMETRELER table into the given set. Only settings the
        /// set already holds (its defaults) take a stored value; a setting with no stored row keeps
        /// its default, and so does the whole set when the table cannot be read.
        /// </summary>
        public static void ParametreOku(Parametreler parametreler, string program, string kullanici, string ana_grup, string alt_grup)
        {
            string sorgu = @"SELECT ParametreAdi,ParametreDegeri FROM _FENVELIA_PARAMETRELER
                             WHERE ParametreProgram=@program AND ParametreUser=@user AND ParametreAnaGrubu=@anagrup AND ParametreAltGrubu=@altgrup";
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = sorgu;
                    command.Parameters.AddWithValue("@program", program);
                    command.Parameters.AddWithValue("@user", kullanici);
                    command.Parameters.AddWithValue("@anagrup", ana_grup);
                    command.Parameters.AddWithValue("@altgrup", alt_grup);

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    while (sqliteReader.Read())
                    {
                        Parametre parametre = parametreler._GetParametre(sqliteReader.GetSafeString(0));
                        if (parametre != null)
                        {
                            parametre.Deger = sqliteReader.GetSafeString(1);
                        }
                    }
                    sqliteReader.Close();
                }
            }
            catch { }
        }
    }
}
