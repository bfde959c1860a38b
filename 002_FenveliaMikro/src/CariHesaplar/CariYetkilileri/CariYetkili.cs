/*
 * Holds one contact person of a customer account and turns it into a flat binary record and back.
 * WriteToBinaryWriter writes a leading int, the GUID bytes and the scalar fields in a fixed order,
 * and ReadFromBinaryReader must consume them in exactly that order. The linked Adres object is not
 * part of the record.
 */
using System;
using System.IO;
using Fenvelia.Mikro.CariHesaplar.CariAdresleri;

namespace Fenvelia.Mikro.CariHesaplar.CariYetkilileri
{
    /// <summary>
    /// CARI_HESAP_YETKILILERI - Cari yetkili kaydi
    /// </summary>
    public class CariYetkili
    {
        public Guid mye_Guid { get; set; }
        public string mye_cari_kod { get; set; }
        public int mye_adres_no { get; set; }
        public string mye_isim { get; set; }
        public string mye_soyisim { get; set; }
        public enum_CariYetkiliUnvan mye_unvan { get; set; }
        public int mye_hitap { get; set; }
        public string mye_cep_telno { get; set; }
        public string mye_email_adres { get; set; }

        /// <summary>
        /// Yetkilinin bagli oldugu adres (mye_adres_no)
        /// </summary>
        public CariAdres Adres { get; set; }

        public CariYetkili()
        {
            mye_Guid = Guid.Empty;
            mye_cari_kod = "";
            mye_isim = "";
            mye_soyisim = "";
            mye_cep_telno = "";
            mye_email_adres = "";
            // Adres starts as an empty CariAdres, so callers can read its members without a null
            // check; a record read back from binary keeps this empty address.
            Adres = new CariAdres();
        }

        public static void WriteToBinaryWriter(CariYetkili toWrite, BinaryWriter writer, int versiyon)
        {
            // The leading int is always 1 whatever versiyon is passed, and ReadFromBinaryReader
            // reads it without branching on it.
            writer.Write(1);
            // The GUID takes exactly 16 bytes with no length prefix, which is why the reader uses
            // ReadBytes(16).
            writer.Write(toWrite.mye_Guid.ToByteArray());
            // Null strings are written as "" because BinaryWriter.Write(string) throws on null; a
            // null field therefore reads back as "".
            writer.Write(toWrite.mye_cari_kod ?? "");
            writer.Write(toWrite.mye_adres_no);
            writer.Write(toWrite.mye_isim ?? "");
            writer.Write(toWrite.mye_soyisim ?? "");
            writer.Write((int)toWrite.mye_unvan);
            writer.Write(toWrite.mye_hitap);
            writer.Write(toWrite.mye_cep_telno ?? "");
            writer.Write(toWrite.mye_email_adres ?? "");
        }

        public static CariYetkili ReadFromBinaryReader(BinaryReader reader)
        {
            reader.ReadInt32();
            CariYetkili y = new CariYetkili();
            y.mye_Guid = new Guid(reader.ReadBytes(16));
            y.mye_cari_kod = reader.ReadString();
            y.mye_adres_no = reader.ReadInt32();
            y.mye_isim = reader.ReadString();
            y.mye_soyisim = reader.ReadString();
            y.mye_unvan = (enum_CariYetkiliUnvan)reader.ReadInt32();
            y.mye_hitap = reader.ReadInt32();
            y.mye_cep_telno = reader.ReadString();
            y.mye_email_adres = reader.ReadString();
            return y;
        }
    }
}
