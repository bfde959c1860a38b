/*
 * Serializes a statement snapshot to and from a compact binary layout: an account, a timestamp,
 * and titled groups of rows. The byte-array and stream helpers each wrap the next layer down. All
 * writing therefore goes through WriteToBinaryWriter and all reading through ReadFromBinaryReader.
 * The layout is a version int, the account record, the timestamp ticks and a group count, then for
 * each group its title, a row count and each row's fields. Writer and reader must keep this field
 * order identical, or every value after the first mismatch is read from the wrong bytes.
 */
namespace Fenvelia.Mikro.CariHesaplar.CariEkstresi
{
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System.IO;

    public class CariEkstreButun
    {
        public Cari cari { get; set; }
        public System.DateTime tarih { get; set; }
        public List<CariEkstreGrup> gruplar { get; set; }

        public static byte[] WriteToByteArray(
           CariEkstreButun toSerialize,
           int versiyon
           )
        {
            // ToArray returns the whole written buffer regardless of the stream position, so the
            // bytes come back even though the writer leaves the position at the end.
            MemoryStream ms = new MemoryStream();
            CariEkstreButun.WriteToStream(toSerialize, ms, versiyon);
            return ms.ToArray();
        }

        public static void WriteToStream(
           CariEkstreButun toWrite,
           Stream where,
           int versiyon
           )
        {
            BinaryWriter bw = new BinaryWriter(where);
            CariEkstreButun.WriteToBinaryWriter(toWrite, bw, versiyon);
        }

        public static void WriteToBinaryWriter(
           CariEkstreButun toWrite,
           BinaryWriter writer,
           int versiyon
           )
        {
            // The stored version is capped at 1: a request for 3 writes 1 and a request for 0
            // writes 0, while the fields below are written the same way in both cases.
            int enyenimi_versiyonu = 1;
            if (versiyon < enyenimi_versiyonu)
            { enyenimi_versiyonu = versiyon; }
            writer.Write(enyenimi_versiyonu);

            // The account record always gets its own version 1, whatever version the caller asked
            // for.
            Cari.WriteToBinaryWriter(toWrite.cari, writer, 1);
            // Only Ticks are stored, so the DateTime Kind is lost; reading rebuilds the value with
            // an unspecified Kind.
            writer.Write(toWrite.tarih.Ticks);
            // Each count is written before its list so the reader knows how many items to loop
            // over; a null gruplar or Satirlar throws here.
            writer.Write(toWrite.gruplar.Count);
            foreach(var gr in toWrite.gruplar)
            {
                // BinaryWriter writes strings length-prefixed and throws on null, so every title
                // and text field must be non-null.
                writer.Write(gr.GrupBaslik);
                writer.Write(gr.Satirlar.Count);

                foreach(var strng in gr.Satirlar)
                {
                    // These seven fields must stay in the same order as the reading loop.
                    writer.Write(strng.Tarih.Ticks);
                    writer.Write(strng.VadeTarihi.Ticks);
                    writer.Write(strng.EvrakSeriSira);
                    writer.Write(strng.EvrakTipi);
                    writer.Write(strng.EvrakCinsi);
                    writer.Write(strng.Meblag);
                    writer.Write(strng.Bakiye);
                }
            }
        }

        public static CariEkstreButun ReadFromByteArray(
           byte[] from
           )
        {
            // ReadFromStream leaves its stream open; this wrapper disposes its own MemoryStream
            // once the object is built.
            MemoryStream ms = new MemoryStream(from);
            CariEkstreButun toret = CariEkstreButun.ReadFromStream(ms);
            ms.Dispose();
            return toret;
        }

        public static CariEkstreButun ReadFromStream(Stream from)
        {
            BinaryReader br = new BinaryReader(from);
            return CariEkstreButun.ReadFromBinaryReader(br);
        }

        public static CariEkstreButun ReadFromBinaryReader(BinaryReader reader)
        {
            // The version is read first only to keep the reader aligned with the writer's layout.
            int versiyon = reader.ReadInt32();
            CariEkstreButun toret = new CariEkstreButun();
            toret.cari = Cari.ReadFromBinaryReader(reader);
            toret.tarih = new System.DateTime(reader.ReadInt64());
            int toplamgrp = reader.ReadInt32();
            toret.gruplar = new List<CariEkstreGrup>();
            for(int i = 0; i < toplamgrp; i ++)
            {
                CariEkstreGrup gr_ekle = new CariEkstreGrup();
                gr_ekle.GrupBaslik = reader.ReadString();
                // The row list is created before its count is read, so a group with zero rows
                // still gets an empty, non-null list.
                gr_ekle.Satirlar = new List<CariEkstreString>();
                int toplamsat = reader.ReadInt32();
                for (int j = 0; j < toplamsat; j ++)
                {
                    CariEkstreString satr_ekle = new CariEkstreString();
                    satr_ekle.Tarih = new System.DateTime(reader.ReadInt64());
                    satr_ekle.VadeTarihi = new System.DateTime(reader.ReadInt64());
                    satr_ekle.EvrakSeriSira = reader.ReadString();
                    satr_ekle.EvrakTipi = reader.ReadString();
                    satr_ekle.EvrakCinsi = reader.ReadString();
                    satr_ekle.Meblag = reader.ReadDouble();
                    satr_ekle.Bakiye = reader.ReadDouble();
                    gr_ekle.Satirlar.Add(satr_ekle);
                }
                toret.gruplar.Add(gr_ekle);
            }

            return toret;
        }
    }

    /// <summary>
    /// One titled section of a statement; its rows are the entries that followed its header.
    /// </summary>
    public class CariEkstreGrup
    {
        public string GrupBaslik {get;set;}
        public List<CariEkstreString> Satirlar {get;set;}
    }
}
