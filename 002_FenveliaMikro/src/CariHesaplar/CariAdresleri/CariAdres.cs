/*
 * Holds one address row of a current account, builds display strings from its street, city and
 * phone fields, and writes or reads it as a fixed-order binary record. Cari writes each of its
 * addresses with WriteToBinaryWriter and reads them back with ReadFromBinaryReader inside its own
 * stream, so this field order is also part of the Cari format. CariUnvan and Selected are not
 * serialized, so a round trip returns them as empty and false.
 */
using System.IO;

namespace Fenvelia.Mikro.CariHesaplar.CariAdresleri
{
    /// <summary>
    /// CARI_HESAP_ADRESLERI - Cari adres kaydi
    /// </summary>
    public class CariAdres
    {
        public string adr_cari_kod { get; set; }
        public int adr_adres_no { get; set; }
        public string adr_cadde { get; set; }
        public string adr_sokak { get; set; }
        public string adr_posta_kodu { get; set; }
        public string adr_ilce { get; set; }
        public string adr_il { get; set; }
        public string adr_ulke { get; set; }
        public string adr_tel_ulke_kodu { get; set; }
        public string adr_tel_bolge_kodu { get; set; }
        public string adr_tel_no1 { get; set; }
        public string adr_tel_no2 { get; set; }
        public string adr_tel_faxno { get; set; }
        public string adr_ozel_not { get; set; }
        public double adr_gps_enlem { get; set; }
        public double adr_gps_boylam { get; set; }

        /// <summary>
        /// Listede gosterilen unvan (adresin carisi)
        /// </summary>
        public string CariUnvan { get; set; }

        /// <summary>
        /// Secim listesinde isaretli mi
        /// </summary>
        public bool Selected { get; set; }

        /// <summary>
        /// Cadde, sokak, ilce/il tek satirda; bos parcalar atlanir.
        /// </summary>
        public string GosterAdres
        {
            get
            {
                // Joins cadde, sokak, posta kodu and ilce with single spaces, trimming each part
                // and skipping blank or whitespace-only ones; adr_ulke is never used. For example,
                // cadde "A Cd.", a blank sokak, posta "34000", ilce "B" and il "C" give "A Cd.
                // 34000 B / C".
                string adres = "";
                foreach (string parca in new string[] { adr_cadde, adr_sokak, adr_posta_kodu, adr_ilce })
                {
                    if (!string.IsNullOrWhiteSpace(parca)) adres += (adres == "" ? "" : " ") + parca.Trim();
                }
                // The " / " is added only when text precedes it, so an address with only il yields
                // the il text alone, with no leading slash.
                if (!string.IsNullOrWhiteSpace(adr_il)) adres += (adres == "" ? "" : " / ") + adr_il.Trim();
                return adres;
            }
        }

        public string GosterTel1 { get { return GosterTel(adr_tel_no1); } }

        public string GosterTel2 { get { return GosterTel(adr_tel_no2); } }

        /// <summary>
        /// Puts the trimmed area code in parentheses when one is set, so bolge "212" and number
        /// "555 1234" give "(212) 555 1234". A blank number yields an empty string even when an
        /// area code exists, and the country code is never shown.
        /// </summary>
        private string GosterTel(string no)
        {
            if (string.IsNullOrWhiteSpace(no)) return "";
            return string.IsNullOrWhiteSpace(adr_tel_bolge_kodu) ? no.Trim() : "(" + adr_tel_bolge_kodu.Trim() + ") " + no.Trim();
        }

        /// <summary>
        /// Strings start empty rather than null, so the display getters and the serializer see
        /// empty values on new objects; the address number and coordinates start at 0.
        /// </summary>
        public CariAdres()
        {
            adr_cari_kod = "";
            adr_cadde = "";
            adr_sokak = "";
            adr_posta_kodu = "";
            adr_ilce = "";
            adr_il = "";
            adr_ulke = "";
            adr_tel_ulke_kodu = "";
            adr_tel_bolge_kodu = "";
            adr_tel_no1 = "";
            adr_tel_no2 = "";
            adr_tel_faxno = "";
            adr_ozel_not = "";
            CariUnvan = "";
        }

        public static byte[] WriteToByteArray(CariAdres toSerialize, int versiyon)
        {
            MemoryStream ms = new MemoryStream();
            WriteToBinaryWriter(toSerialize, new BinaryWriter(ms), versiyon);
            return ms.ToArray();
        }

        public static void WriteToBinaryWriter(CariAdres toWrite, BinaryWriter writer, int versiyon)
        {
            // A marker of 1 is written first and is skipped on load; the fields then follow in the
            // exact order ReadFromBinaryReader expects.
            writer.Write(1);
            // Null strings are written as empty, so a record that is read back never holds null.
            writer.Write(toWrite.adr_cari_kod ?? "");
            writer.Write(toWrite.adr_adres_no);
            writer.Write(toWrite.adr_cadde ?? "");
            writer.Write(toWrite.adr_sokak ?? "");
            writer.Write(toWrite.adr_posta_kodu ?? "");
            writer.Write(toWrite.adr_ilce ?? "");
            writer.Write(toWrite.adr_il ?? "");
            writer.Write(toWrite.adr_ulke ?? "");
            writer.Write(toWrite.adr_tel_ulke_kodu ?? "");
            writer.Write(toWrite.adr_tel_bolge_kodu ?? "");
            writer.Write(toWrite.adr_tel_no1 ?? "");
            writer.Write(toWrite.adr_tel_no2 ?? "");
            writer.Write(toWrite.adr_tel_faxno ?? "");
            writer.Write(toWrite.adr_ozel_not ?? "");
            writer.Write(toWrite.adr_gps_enlem);
            writer.Write(toWrite.adr_gps_boylam);
        }

        public static CariAdres ReadFromByteArray(byte[] from)
        {
            using (MemoryStream ms = new MemoryStream(from))
                return ReadFromBinaryReader(new BinaryReader(ms));
        }

        public static CariAdres ReadFromBinaryReader(BinaryReader reader)
        {
            // Consumes the marker without checking it. Any change to the write order must be
            // mirrored here, or every later field, and the rest of an enclosing Cari stream, is
            // misread.
            reader.ReadInt32();
            CariAdres adr = new CariAdres();
            adr.adr_cari_kod = reader.ReadString();
            adr.adr_adres_no = reader.ReadInt32();
            adr.adr_cadde = reader.ReadString();
            adr.adr_sokak = reader.ReadString();
            adr.adr_posta_kodu = reader.ReadString();
            adr.adr_ilce = reader.ReadString();
            adr.adr_il = reader.ReadString();
            adr.adr_ulke = reader.ReadString();
            adr.adr_tel_ulke_kodu = reader.ReadString();
            adr.adr_tel_bolge_kodu = reader.ReadString();
            adr.adr_tel_no1 = reader.ReadString();
            adr.adr_tel_no2 = reader.ReadString();
            adr.adr_tel_faxno = reader.ReadString();
            adr.adr_ozel_not = reader.ReadString();
            adr.adr_gps_enlem = reader.ReadDouble();
            adr.adr_gps_boylam = reader.ReadDouble();
            return adr;
        }
    }
}
