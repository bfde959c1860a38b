/*
 * Holds one setting whose value is kept only as text: the _Get properties read that text as a
 * string, bool, int or double, falling back to "", false or 0, and the write-only _Set properties
 * store text the getters read back.
 */
using System;
using System.Globalization;

namespace Fenvelia.Mikro.ParametreTanimlari
{
    /// <summary>
    /// One setting: module, user, group, group name, order, name and its value, kept as text.
    /// </summary>
    public class Parametre
    {
        public string Modul { get; set; }
        public string Kullanici { get; set; }
        public string Grup { get; set; }
        public string GrupAdi { get; set; }
        public int Sira { get; set; }
        public string Isim { get; set; }
        public string Deger { get; set; }

        public Parametre(string Modul, string Kullanici, string Grup, string GrupAdi, int Sira, string Isim, string Deger)
        {
            this.Modul = Modul;
            this.Kullanici = Kullanici;
            this.Grup = Grup;
            this.GrupAdi = GrupAdi;
            this.Sira = Sira;
            this.Isim = Isim;
            this.Deger = Deger;
        }

        public string _GetString
        {
            get { return Deger ?? ""; }
        }

        public string _SetString
        {
            set { Deger = value; }
        }

        public bool _GetBoolean
        {
            // Only "1" or "true" in any casing is true; "0", "yes" and null are false.
            get { return Deger == "1" || string.Equals(Deger, "true", StringComparison.OrdinalIgnoreCase); }
        }

        public bool _SetBoolean
        {
            set { Deger = value ? "1" : "0"; }
        }

        public int _GetInt
        {
            get
            {
                int sonuc;
                // " 12 " gives 12 since surrounding spaces are allowed, while "12.5", "" or null
                // give 0.
                return int.TryParse(Deger, NumberStyles.Integer, CultureInfo.InvariantCulture, out sonuc) ? sonuc : 0;
            }
        }

        public double _GetDouble
        {
            get
            {
                double sonuc;
                // Commas become dots, so "3,75" and "3.75" both give 3.75; a grouped "1,234.5"
                // turns into "1.234.5" and gives 0.
                return double.TryParse((Deger ?? "").Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out sonuc) ? sonuc : 0;
            }
        }
    }
}
