/*
 * Holds a finished grouped sales report: its period, options, grouped rows, totals and unit texts.
 * It also works out the headers of the six value columns. A header is resolved in three steps.
 * Gosterme gives an empty text. A non-empty custom text stored by a SetBaslik method comes next.
 * Otherwise a default name from RaporHelper's option lists is used. The header dictionaries are
 * serialized with the rest, while the baslik_ properties are JsonIgnore and are recomputed from
 * the options after a read. WriteToByteArray and ReadFromByteArray pack the report as a version
 * integer followed by its JSON text.
 */
using Fenvelia.Mikro.Rapor.Genel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Fenvelia.Mikro.Rapor.StokSatis
{
    /// <summary>
    /// A grouped sales report: the display choices, the grouped rows and their totals. The
    /// column headers follow the chosen amount and quantity options: a header set through a
    /// SetBaslik method (a user parameter) is used when it is not empty, otherwise the option's
    /// own name; an option that is not shown has an empty header.
    /// </summary>
    public class RaporStokSatisSonuc
    {
        public DateTime baslangic_tarihi { get; set; }
        public DateTime bitis_tarihi { get; set; }
        public enum_gruplandirma_secenekleri gruplandirma_secenegi { get; set; }
        public enum_siralama_secenekleri siralama_secenegi { get; set; }
        public enum_tutar_secenekleri tutar1_secenek { get; set; }
        public enum_tutar_secenekleri tutar2_secenek { get; set; }
        public enum_tutar_secenekleri tutar3_secenek { get; set; }
        public enum_miktar_secenekleri miktar1_secenek { get; set; }
        public enum_miktar_secenekleri miktar2_secenek { get; set; }
        public enum_miktar_secenekleri miktar3_secenek { get; set; }
        /// <summary>
        /// Newtonsoft leaves an initializer value in place when the JSON lacks the field, so an
        /// older payload without it reads back as true.
        /// </summary>
        public bool iadeler_dusulsun_mu { get; set; } = true;

        /// <summary>
        /// Starts empty rather than null, so the share task can iterate it without a check.
        /// </summary>
        public List<RaporStokSatisListItem> list_items { get; set; } = new List<RaporStokSatisListItem>();
        public int satir_sayisi { get; set; }
        public double Toplam_Tutar1 { get; set; }
        public double Toplam_Tutar2 { get; set; }
        public double Toplam_Tutar3 { get; set; }
        public double Toplam_Miktar1 { get; set; }
        public double Toplam_Miktar2 { get; set; }
        public double Toplam_Miktar3 { get; set; }
        /// <summary>
        /// Unit texts start as "" so they can be concatenated or shown without a null check.
        /// </summary>
        public string Miktar1_Birimleri { get; set; } = "";
        public string Miktar2_Birimleri { get; set; } = "";
        public string Miktar3_Birimleri { get; set; } = "";

        /// <summary>
        /// Custom header texts keyed by option; a missing or empty entry falls back to the option's
        /// default name.
        /// </summary>
        public Dictionary<enum_tutar_secenekleri, string> tutar_basliklari { get; set; } = new Dictionary<enum_tutar_secenekleri, string>();
        public Dictionary<enum_miktar_secenekleri, string> miktar_basliklari { get; set; } = new Dictionary<enum_miktar_secenekleri, string>();

        /// <summary>
        /// Not stored; after ReadFromByteArray these are rebuilt from the deserialized options and
        /// dictionaries.
        /// </summary>
        [JsonIgnore] public string baslik_tutar1 => TutarBasligi(tutar1_secenek);
        [JsonIgnore] public string baslik_tutar2 => TutarBasligi(tutar2_secenek);
        [JsonIgnore] public string baslik_tutar3 => TutarBasligi(tutar3_secenek);
        [JsonIgnore] public string baslik_miktar1 => MiktarBasligi(miktar1_secenek);
        [JsonIgnore] public string baslik_miktar2 => MiktarBasligi(miktar2_secenek);
        [JsonIgnore] public string baslik_miktar3 => MiktarBasligi(miktar3_secenek);

        string TutarBasligi(enum_tutar_secenekleri secenek)
        {
            // The empty text is what the share tasks take as "leave this column out".
            if (secenek == enum_tutar_secenekleri.Gosterme)
                return "";
            // An entry holding "" counts as unset, which is how a SetBaslik call with null or ""
            // restores the default name.
            if (tutar_basliklari.TryGetValue(secenek, out string baslik) && baslik != "")
                return baslik;
            // Indexes the default list by the enum's integer value, so that list's order must
            // follow the enum's numbering; an option with value 3 takes element 3.
            return RaporHelper.GetSatisTutarSecenekleriList()[(int)secenek];
        }

        string MiktarBasligi(enum_miktar_secenekleri secenek)
        {
            if (secenek == enum_miktar_secenekleri.Gosterme)
                return "";
            if (miktar_basliklari.TryGetValue(secenek, out string baslik) && baslik != "")
                return baslik;
            // Quantity defaults use fixed positions per option, not the enum value, so this switch
            // must change with either the list or the enum; any option not listed gets "Stok
            // adedi".
            switch (secenek)
            {
                case enum_miktar_secenekleri.BrutSatisMiktari: return RaporHelper.GetSatisMiktarSecenekleriList()[1];
                case enum_miktar_secenekleri.IadeMiktari: return RaporHelper.GetSatisMiktarSecenekleriList()[2];
                case enum_miktar_secenekleri.NetSatisMiktari: return RaporHelper.GetSatisMiktarSecenekleriList()[3];
                case enum_miktar_secenekleri.NetSatisMiktariBirim2: return RaporHelper.GetSatisMiktarSecenekleriList()[4];
                case enum_miktar_secenekleri.CariAdresSayisi: return RaporHelper.GetSatisMiktarSecenekleriList()[5];
                case enum_miktar_secenekleri.NetSatisMiktariBirim3: return RaporHelper.GetSatisMiktarSecenekleriList()[6];
                default: return "Stok adedi";
            }
        }

        /// <summary>
        /// null is stored as "", which the header lookup treats as no custom header.
        /// </summary>
        public void SetBaslikTutarBrutTutar(string baslik) { tutar_basliklari[enum_tutar_secenekleri.BrutTutar] = baslik ?? ""; }
        public void SetBaslikTutarIskontoTutari(string baslik) { tutar_basliklari[enum_tutar_secenekleri.IskontoTutari] = baslik ?? ""; }
        public void SetBaslikTutarNetTutar(string baslik) { tutar_basliklari[enum_tutar_secenekleri.NetTutar] = baslik ?? ""; }
        public void SetBaslikTutarNetTutarKdvDahil(string baslik) { tutar_basliklari[enum_tutar_secenekleri.NetTutarKdvDahil] = baslik ?? ""; }
        public void SetBaslikTutarNetKarTutari(string baslik) { tutar_basliklari[enum_tutar_secenekleri.NetKarTutari] = baslik ?? ""; }
        public void SetBaslikTutarNetKarYuzdesi(string baslik) { tutar_basliklari[enum_tutar_secenekleri.NetKarYuzdesi] = baslik ?? ""; }
        public void SetBaslikTutarNetMaliyet(string baslik) { tutar_basliklari[enum_tutar_secenekleri.NetMaliyet] = baslik ?? ""; }
        public void SetBaslikMiktarBrutSatisMiktari(string baslik) { miktar_basliklari[enum_miktar_secenekleri.BrutSatisMiktari] = baslik ?? ""; }
        public void SetBaslikMiktarIadeMiktari(string baslik) { miktar_basliklari[enum_miktar_secenekleri.IadeMiktari] = baslik ?? ""; }
        public void SetBaslikMiktarNetSatisMiktari(string baslik) { miktar_basliklari[enum_miktar_secenekleri.NetSatisMiktari] = baslik ?? ""; }
        public void SetBaslikMiktarNetSatisMiktariBirim2(string baslik) { miktar_basliklari[enum_miktar_secenekleri.NetSatisMiktariBirim2] = baslik ?? ""; }
        public void SetBaslikMiktarNetSatisMiktariBirim3(string baslik) { miktar_basliklari[enum_miktar_secenekleri.NetSatisMiktariBirim3] = baslik ?? ""; }
        public void SetBaslikMiktarCariAdresSayisi(string baslik) { miktar_basliklari[enum_miktar_secenekleri.CariAdresSayisi] = baslik ?? ""; }

        /// <summary>
        /// The report as bytes: the format version, then the report as JSON. Reading it back gives
        /// a separate copy (a drill-down page changes its copy only).
        /// </summary>
        public static byte[] WriteToByteArray(RaporStokSatisSonuc sonuc, int versiyon)
        {
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter bw = new BinaryWriter(ms, Encoding.UTF8))
            {
                // The version is written as a 4-byte integer; the JSON follows as a
                // length-prefixed UTF-8 string.
                bw.Write(versiyon);
                bw.Write(JsonConvert.SerializeObject(sonuc));
                // Flushes the writer so every written byte is in the stream before ToArray copies
                // it.
                bw.Flush();
                return ms.ToArray();
            }
        }

        public static RaporStokSatisSonuc ReadFromByteArray(byte[] data)
        {
            using (BinaryReader br = new BinaryReader(new MemoryStream(data), Encoding.UTF8))
            {
                // The version is read only to move past it; the JSON after it is parsed whatever
                // its value.
                br.ReadInt32();
                // Deserializing builds new objects, so the result shares nothing with the report
                // that was written.
                return JsonConvert.DeserializeObject<RaporStokSatisSonuc>(br.ReadString());
            }
        }
    }
}
