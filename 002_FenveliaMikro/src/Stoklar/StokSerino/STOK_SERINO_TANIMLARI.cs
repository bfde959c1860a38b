/*
 * Holds one serial number definition (serial, stock code, description) and writes or reads it as a
 * binary record: an Int32 value of 1 followed by the three strings in a fixed order.
 * ReadFromBinaryReader must read exactly what WriteToBinaryWriter wrote, in the same order, or
 * every later record in the stream goes out of step.
 */
using System.IO;

namespace Fenvelia.Mikro.Stoklar.StokSerino
{
    /// <summary>
    /// STOK_SERINO_TANIMLARI - Seri numarasi tanimi
    /// </summary>
    public class STOK_SERINO_TANIMLARI
    {
        public string chz_serino { get; set; }
        public string chz_stok_kodu { get; set; }
        public string chz_aciklama { get; set; }

        public STOK_SERINO_TANIMLARI()
        {
            chz_serino = "";
            chz_stok_kodu = "";
            chz_aciklama = "";
        }

        public static void WriteToBinaryWriter(STOK_SERINO_TANIMLARI toWrite, BinaryWriter writer, int versiyon)
        {
            // The leading Int32 is read back and discarded by ReadFromBinaryReader; nulls are
            // written as "", so a read never yields null.
            writer.Write(1);
            writer.Write(toWrite.chz_serino ?? "");
            writer.Write(toWrite.chz_stok_kodu ?? "");
            writer.Write(toWrite.chz_aciklama ?? "");
        }

        public static STOK_SERINO_TANIMLARI ReadFromBinaryReader(BinaryReader reader)
        {
            reader.ReadInt32();
            STOK_SERINO_TANIMLARI s = new STOK_SERINO_TANIMLARI();
            s.chz_serino = reader.ReadString();
            s.chz_stok_kodu = reader.ReadString();
            s.chz_aciklama = reader.ReadString();
            return s;
        }
    }
}
