/*
 * Carries a grouped inventory report between the grouping step, the page and the share task, and
 * saves or restores it as bytes. Headers are not stored. They are worked out from the column
 * choices each time they are read, so a restored report gets them back from its choices.
 */
using Fenvelia.Mikro.Rapor.Genel;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Fenvelia.Mikro.Rapor.StokEnvanter
{
    /// <summary>
    /// A grouped inventory report: the display choices, the grouped rows and their totals. A
    /// column's header is the name of its option, empty when the column is not shown.
    /// </summary>
    public class RaporStokEnvanterSonuc
    {
        public enum_stok_envanter_gruplandirma_secenekleri gruplandirma_secenegi { get; set; }
        public enum_siralama_secenekleri siralama_secenegi { get; set; }
        public enum_stok_envanter_tutar_secenekleri tutar1_secenek { get; set; }
        public enum_stok_envanter_tutar_secenekleri tutar2_secenek { get; set; }
        public enum_stok_envanter_tutar_secenekleri tutar3_secenek { get; set; }
        public enum_stok_envanter_miktar_secenekleri miktar1_secenek { get; set; }
        public enum_stok_envanter_miktar_secenekleri miktar2_secenek { get; set; }
        public enum_stok_envanter_miktar_secenekleri miktar3_secenek { get; set; }

        /// <summary>
        /// Empty as built by the read task; the rows come in when the lines are grouped.
        /// </summary>
        public List<RaporStokEnvanterListItem> list_items { get; set; } = new List<RaporStokEnvanterListItem>();
        public int satir_sayisi { get; set; }
        public double Toplam_Tutar1 { get; set; }
        public double Toplam_Tutar2 { get; set; }
        public double Toplam_Tutar3 { get; set; }
        public double Toplam_Miktar1 { get; set; }
        public double Toplam_Miktar2 { get; set; }
        public double Toplam_Miktar3 { get; set; }
        public string Miktar1_Birimleri { get; set; } = "";
        public string Miktar2_Birimleri { get; set; } = "";
        public string Miktar3_Birimleri { get; set; } = "";

        /// <summary>
        /// JsonIgnore keeps these computed headers out of the saved JSON; they hold no state of
        /// their own.
        /// </summary>
        [JsonIgnore] public string baslik_tutar1 => TutarBasligi(tutar1_secenek);
        [JsonIgnore] public string baslik_tutar2 => TutarBasligi(tutar2_secenek);
        [JsonIgnore] public string baslik_tutar3 => TutarBasligi(tutar3_secenek);
        [JsonIgnore] public string baslik_miktar1 => MiktarBasligi(miktar1_secenek);
        [JsonIgnore] public string baslik_miktar2 => MiktarBasligi(miktar2_secenek);
        [JsonIgnore] public string baslik_miktar3 => MiktarBasligi(miktar3_secenek);

        static string TutarBasligi(enum_stok_envanter_tutar_secenekleri secenek)
        {
            // The list is indexed by the choice's numeric value, so its order must match the
            // enum's. Hic_Gosterme returns "" and never touches the list.
            return secenek == enum_stok_envanter_tutar_secenekleri.Hic_Gosterme ? "" : RaporHelper.GetStokEnvanterTutarSecenekleriList()[(int)secenek];
        }

        static string MiktarBasligi(enum_stok_envanter_miktar_secenekleri secenek)
        {
            return secenek == enum_stok_envanter_miktar_secenekleri.Hic_Gosterme ? "" : RaporHelper.GetStokEnvanterMiktarSecenekleriList()[(int)secenek];
        }

        /// <summary>The report as bytes (format version, then JSON); reading it back gives a separate copy.</summary>
        public static byte[] WriteToByteArray(RaporStokEnvanterSonuc sonuc, int versiyon)
        {
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter bw = new BinaryWriter(ms, Encoding.UTF8))
            {
                // The version goes first as a four-byte integer, then the JSON as a
                // length-prefixed UTF-8 string. ReadFromByteArray expects exactly this order.
                bw.Write(versiyon);
                bw.Write(JsonConvert.SerializeObject(sonuc));
                bw.Flush();
                // ToArray copies the written bytes, so the array stays usable after the stream is
                // disposed.
                return ms.ToArray();
            }
        }

        public static RaporStokEnvanterSonuc ReadFromByteArray(byte[] data)
        {
            using (BinaryReader br = new BinaryReader(new MemoryStream(data), Encoding.UTF8))
            {
                // The version is read only to step past it. No value is checked, so bytes of any
                // version are read as the current JSON shape, and bytes that end early make the
                // reader throw.
                br.ReadInt32();
                return JsonConvert.DeserializeObject<RaporStokEnvanterSonuc>(br.ReadString());
            }
        }
    }
}
