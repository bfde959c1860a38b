/*
 * Holds a grouped collections-due report and stores it as bytes: an Int32 format version, then the
 * whole object serialised to JSON. ReadFromByteArray turns those bytes back into a new object.
 */
using Fenvelia.Mikro.Rapor.Genel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Fenvelia.Mikro.Rapor.YapilacakTahsilat
{
    /// <summary>A grouped collections-due report: its grouping and sorting and the grouped rows.</summary>
    public class RaporYapilacakTahsilatlarSonuc
    {
        public DateTime baslangic_tarihi { get; set; }
        public DateTime bitis_tarihi { get; set; }
        public enum_yapilacak_tahsilatlar_gruplandirma_secenekleri gruplandirma_secenegi { get; set; }
        public enum_yapilacak_tahsilatlar_siralama_secenekleri siralama_secenegi { get; set; }
        public List<RaporYapilacakTahsilatlarListItem> list_items { get; set; } = new List<RaporYapilacakTahsilatlarListItem>();
        public int satir_sayisi { get; set; }

        /// <summary>The report as bytes (format version, then JSON); reading it back gives a separate copy.</summary>
        public static byte[] WriteToByteArray(RaporYapilacakTahsilatlarSonuc sonuc, int versiyon)
        {
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter bw = new BinaryWriter(ms, Encoding.UTF8))
            {
                // The version goes first as four bytes, then the JSON as one length-prefixed UTF-8
                // string, which is the layout ReadFromByteArray expects.
                bw.Write(versiyon);
                bw.Write(JsonConvert.SerializeObject(sonuc));
                bw.Flush();
                // Flush pushes the writer's buffered bytes into the stream before ToArray copies
                // them out.
                return ms.ToArray();
            }
        }

        public static RaporYapilacakTahsilatlarSonuc ReadFromByteArray(byte[] data)
        {
            using (BinaryReader br = new BinaryReader(new MemoryStream(data), Encoding.UTF8))
            {
                // The version is read only to move past it: any value is accepted, and the JSON is
                // read the same way whatever it is.
                br.ReadInt32();
                return JsonConvert.DeserializeObject<RaporYapilacakTahsilatlarSonuc>(br.ReadString());
            }
        }
    }
}
