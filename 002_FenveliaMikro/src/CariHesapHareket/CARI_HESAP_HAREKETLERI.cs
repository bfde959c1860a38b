/*
 * One account line of a document, plus a binary form for it. The byte-array and stream methods all
 * lead to WriteToBinaryWriter and ReadFromBinaryReader, which write and read a version int and
 * then every stored column in one fixed order. A change to either method needs the same change in
 * the other. Selected is not part of the binary form and comes back false after a read.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Fenvelia.Mikro.CariHesapHareket
{
    /// <summary>
    /// One customer account line a document adds: a payment (cash, cheque, bill, card) or a service/expense line. cha_vade is the due date as yyyyMMdd.
    /// </summary>
    public class CARI_HESAP_HAREKETLERI
    {
        public Guid cha_Guid { get; set; }
        public enum_cha_cinsi cha_cinsi { get; set; }
        public int cha_d_cins { get; set; }
        public double cha_d_kur { get; set; }
        public string cha_kasa_hizkod { get; set; }
        public string cha_aciklama { get; set; }
        public double cha_meblag { get; set; }
        public double cha_aratoplam { get; set; }
        public double cha_miktari { get; set; }
        public double cha_ft_iskonto1 { get; set; }
        public double cha_ft_iskonto2 { get; set; }
        public double cha_ft_iskonto3 { get; set; }
        public double cha_ft_iskonto4 { get; set; }
        public double cha_ft_iskonto5 { get; set; }
        public double cha_ft_iskonto6 { get; set; }
        public int cha_vergipntr { get; set; }
        public double KdvTutariToplam { get; set; }
        public int cha_vade { get; set; }
        public string cha_trefno { get; set; }
        public string sck_no { get; set; }
        public string sck_bankano { get; set; }
        public string sck_borclu { get; set; }
        public string sck_banka_adres1 { get; set; }
        public string sck_sube_adres2 { get; set; }
        public string sck_vdaire_no { get; set; }
        public string Sck_TCMB_Banka_kodu { get; set; }
        public string Sck_TCMB_Sube_kodu { get; set; }
        public string Sck_TCMB_il_kodu { get; set; }
        /// <summary>
        /// Whether a list row is ticked; not stored.
        /// </summary>
        public bool Selected { get; set; }

        /// <summary>
        /// All strings start as "" because WriteToBinaryWriter writes them without a null check.
        /// </summary>
        public CARI_HESAP_HAREKETLERI()
        {
            cha_kasa_hizkod = "";
            cha_aciklama = "";
            cha_trefno = "";
            sck_no = "";
            sck_bankano = "";
            sck_borclu = "";
            sck_banka_adres1 = "";
            sck_sube_adres2 = "";
            sck_vdaire_no = "";
            Sck_TCMB_Banka_kodu = "";
            Sck_TCMB_Sube_kodu = "";
            Sck_TCMB_il_kodu = "";
        }

        /// <summary>
        /// Writes into a new MemoryStream and returns its bytes.
        /// </summary>
        public static byte[] WriteToByteArray(CARI_HESAP_HAREKETLERI toSerialize, int versiyon)
        {
            MemoryStream memoryStream = new MemoryStream();
            WriteToStream(toSerialize, memoryStream, versiyon);
            return memoryStream.ToArray();
        }

        /// <summary>
        /// The BinaryWriter is not disposed here, so the caller's stream stays open after the
        /// write.
        /// </summary>
        public static void WriteToStream(CARI_HESAP_HAREKETLERI toWrite, Stream where, int versiyon)
        {
            var writer = new BinaryWriter(where);
            WriteToBinaryWriter(toWrite, writer, versiyon);
        }

        /// <summary>
        /// Version, then every column in declaration order. ReadFromBinaryReader reads the
        /// same order back.
        /// </summary>
        public static void WriteToBinaryWriter(CARI_HESAP_HAREKETLERI toWrite, BinaryWriter writer, int versiyon)
        {
            // The version written is the smaller of 1 and versiyon: versiyon 0 writes 0, and
            // versiyon 5 writes 1. The fields after it are the same either way.
            int OlusturulacakVesiyon = 1;

            if (versiyon < OlusturulacakVesiyon)
                OlusturulacakVesiyon = versiyon;

            writer.Write(OlusturulacakVesiyon);
            writer.Write(toWrite.cha_Guid.ToByteArray());
            // The enum is stored as its int value; the reader casts it back without checking that
            // the value is defined.
            writer.Write((int)toWrite.cha_cinsi);
            writer.Write(toWrite.cha_d_cins);
            writer.Write(toWrite.cha_d_kur);
            // From here on, a string set to null makes BinaryWriter.Write(string) throw
            // ArgumentNullException and stops the write partway.
            writer.Write(toWrite.cha_kasa_hizkod);
            writer.Write(toWrite.cha_aciklama);
            writer.Write(toWrite.cha_meblag);
            writer.Write(toWrite.cha_aratoplam);
            writer.Write(toWrite.cha_miktari);
            writer.Write(toWrite.cha_ft_iskonto1);
            writer.Write(toWrite.cha_ft_iskonto2);
            writer.Write(toWrite.cha_ft_iskonto3);
            writer.Write(toWrite.cha_ft_iskonto4);
            writer.Write(toWrite.cha_ft_iskonto5);
            writer.Write(toWrite.cha_ft_iskonto6);
            writer.Write(toWrite.cha_vergipntr);
            writer.Write(toWrite.KdvTutariToplam);
            // The due date goes out as the yyyyMMdd int.
            writer.Write(toWrite.cha_vade);
            writer.Write(toWrite.cha_trefno);
            writer.Write(toWrite.sck_no);
            writer.Write(toWrite.sck_bankano);
            writer.Write(toWrite.sck_borclu);
            writer.Write(toWrite.sck_banka_adres1);
            writer.Write(toWrite.sck_sube_adres2);
            writer.Write(toWrite.sck_vdaire_no);
            writer.Write(toWrite.Sck_TCMB_Banka_kodu);
            writer.Write(toWrite.Sck_TCMB_Sube_kodu);
            writer.Write(toWrite.Sck_TCMB_il_kodu);
        }

        /// <summary>
        /// Disposes the MemoryStream after reading.
        /// </summary>
        public static CARI_HESAP_HAREKETLERI ReadFromByteArray(byte[] from)
        {
            var memoryStream = new MemoryStream(from);

            var ret = ReadFromStream(memoryStream);
            memoryStream.Dispose();
            return ret;
        }

        public static CARI_HESAP_HAREKETLERI ReadFromStream(Stream from)
        {
            var reader = new BinaryReader(from);
            return ReadFromBinaryReader(reader);
        }

        public static CARI_HESAP_HAREKETLERI ReadFromBinaryReader(BinaryReader reader)
        {
            // The version is read, but every field below is read the same way whatever the version
            // is.
            var okunanVersiyon = reader.ReadInt32();
            var ret = new CARI_HESAP_HAREKETLERI();
            // The Guid is rebuilt from the 16 bytes the writer stored.
            ret.cha_Guid = new Guid(reader.ReadBytes(16));
            ret.cha_cinsi = (enum_cha_cinsi)reader.ReadInt32();
            ret.cha_d_cins = reader.ReadInt32();
            ret.cha_d_kur = reader.ReadDouble();
            ret.cha_kasa_hizkod = reader.ReadString();
            ret.cha_aciklama = reader.ReadString();
            ret.cha_meblag = reader.ReadDouble();
            ret.cha_aratoplam = reader.ReadDouble();
            ret.cha_miktari = reader.ReadDouble();
            ret.cha_ft_iskonto1 = reader.ReadDouble();
            ret.cha_ft_iskonto2 = reader.ReadDouble();
            ret.cha_ft_iskonto3 = reader.ReadDouble();
            ret.cha_ft_iskonto4 = reader.ReadDouble();
            ret.cha_ft_iskonto5 = reader.ReadDouble();
            ret.cha_ft_iskonto6 = reader.ReadDouble();
            ret.cha_vergipntr = reader.ReadInt32();
            ret.KdvTutariToplam = reader.ReadDouble();
            ret.cha_vade = reader.ReadInt32();
            ret.cha_trefno = reader.ReadString();
            ret.sck_no = reader.ReadString();
            ret.sck_bankano = reader.ReadString();
            ret.sck_borclu = reader.ReadString();
            ret.sck_banka_adres1 = reader.ReadString();
            ret.sck_sube_adres2 = reader.ReadString();
            ret.sck_vdaire_no = reader.ReadString();
            ret.Sck_TCMB_Banka_kodu = reader.ReadString();
            ret.Sck_TCMB_Sube_kodu = reader.ReadString();
            ret.Sck_TCMB_il_kodu = reader.ReadString();

            return ret;
        }
    }
}
