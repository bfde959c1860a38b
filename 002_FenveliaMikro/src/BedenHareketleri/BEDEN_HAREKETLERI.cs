/*
 * A colour and size breakdown row of a movement, with a binary form for saving it. The colour and
 * size positions are packed into BdnHar_BedenNo and unpacked by RenkNo and BedenSirasi. The Get
 * methods and the static name lookups pass those positions to the colour or size definition's
 * GetKirilim. WriteToBinaryWriter and ReadFromBinaryReader must keep the same field order and
 * types, because the reader has no field names to go by.
 */
using System;
using System.IO;
using Fenvelia.Mikro.Stoklar.StokBedenTanimlari;
using Fenvelia.Mikro.Stoklar.StokRenkleri;

namespace Fenvelia.Mikro.BedenHareketleri
{
    /// <summary>
    /// BEDEN_HAREKETLERI - Bir hareketin (BdnHar_Har_uid) renk / beden dagilimi. BdnHar_BedenNo renk ve bedeni birlikte tutar:
    /// (renk sirasi - 1) * 40 + beden sirasi, renk ve beden siralari 1'den baslar.
    /// </summary>
    public class BEDEN_HAREKETLERI
    {
        /// <summary>
        /// Bir renkteki beden sayisi; BdnHar_BedenNo her renkte bu kadar artar
        /// </summary>
        public const int RenkBasinaBeden = 40;

        public Guid BdnHar_Guid { get; set; }
        public Guid BdnHar_Har_uid { get; set; }
        public string BdnHar_special1 { get; set; }
        public string BdnHar_special2 { get; set; }
        public string BdnHar_special3 { get; set; }
        public double BdnHar_HarGor { get; set; }
        public double BdnHar_KnsIsGor { get; set; }
        public double BdnHar_KnsFat { get; set; }
        public double BdnHar_TesMik { get; set; }
        public double BdnHar_rezervasyon_miktari { get; set; }
        public double BdnHar_rezerveden_teslim_edilen { get; set; }
        public int BdnHar_DBCno { get; set; }
        public int BdnHar_Spec_Rec_no { get; set; }
        public int BdnHar_iptal { get; set; }
        public int BdnHar_fileid { get; set; }
        public int BdnHar_hidden { get; set; }
        public int BdnHar_kilitli { get; set; }
        public int BdnHar_degisti { get; set; }
        public int BdnHar_checksum { get; set; }
        public int BdnHar_create_user { get; set; }
        public int BdnHar_lastup_user { get; set; }
        public int BdnHar_Tipi { get; set; }
        public int BdnHar_BedenNo { get; set; }
        public DateTime BdnHar_create_date { get; set; }
        public DateTime BdnHar_lastup_date { get; set; }

        /// <summary>
        /// Every new instance gets a fresh Guid and the current time in both dates. The link to the
        /// movement stays empty until the caller sets it.
        /// </summary>
        public BEDEN_HAREKETLERI()
        {
            BdnHar_Guid = Guid.NewGuid();
            BdnHar_Har_uid = Guid.Empty;
            BdnHar_special1 = "";
            BdnHar_special2 = "";
            BdnHar_special3 = "";
            BdnHar_create_date = DateTime.Now;
            BdnHar_lastup_date = DateTime.Now;
        }

        /// <summary>
        /// Renk sirasi (1-60), BdnHar_BedenNo'dan
        /// </summary>
        public int RenkNo { get { return BdnHar_BedenNo < 1 ? 1 : (BdnHar_BedenNo - 1) / RenkBasinaBeden + 1; } }

        /// <summary>
        /// Beden sirasi (1-40), BdnHar_BedenNo'dan
        /// </summary>
        public int BedenSirasi { get { return BdnHar_BedenNo < 1 ? 1 : (BdnHar_BedenNo - 1) % RenkBasinaBeden + 1; } }

        /// <summary>
        /// Same as RenkNo. For example, BdnHar_BedenNo 85 gives (85 - 1) / 40 + 1 = 3, and
        /// BedenSirasi gives (85 - 1) % 40 + 1 = 5, which packs back as (3 - 1) * 40 + 5 = 85. Zero
        /// or negative values give 1 for both.
        /// </summary>
        public int GetRenkNo() { return RenkNo; }

        public int GetBedenNo() { return BedenSirasi; }

        /// <summary>
        /// Looks up the size at this row's BedenSirasi in the given size definition.
        /// </summary>
        public string GetBedenAdi(STOK_BEDEN_TANIMLARI beden_tanimi)
        {
            return GetBedenAdi(beden_tanimi, BedenSirasi);
        }

        /// <summary>
        /// Looks up the colour at this row's RenkNo in the given colour definition.
        /// </summary>
        public string GetRenkAdi(STOK_RENK_TANIMLARI renk_tanimi)
        {
            return GetRenkAdi(renk_tanimi, RenkNo);
        }

        /// <summary>
        /// Beden tanimindaki siradaki bedenin adi; tanim yoksa veya sira disindaysa bos
        /// </summary>
        public static string GetBedenAdi(STOK_BEDEN_TANIMLARI beden_tanimi, int beden_sirasi)
        {
            // A null definition gives "" instead of throwing.
            return beden_tanimi == null ? "" : beden_tanimi.GetKirilim(beden_sirasi);
        }

        public static string GetRenkAdi(STOK_RENK_TANIMLARI renk_tanimi, int renk_no)
        {
            return renk_tanimi == null ? "" : renk_tanimi.GetKirilim(renk_no);
        }

        /// <summary>
        /// The first int written is always 1, whatever versiyon is passed. Guids go as 16 raw
        /// bytes, strings length-prefixed, and dates as Ticks.
        /// </summary>
        public static void WriteToBinaryWriter(BEDEN_HAREKETLERI toWrite, BinaryWriter writer, int versiyon)
        {
            writer.Write(1);
            writer.Write(toWrite.BdnHar_Guid.ToByteArray());
            writer.Write(toWrite.BdnHar_Har_uid.ToByteArray());
            // BinaryWriter.Write(string) throws on null, so a null special field is written as "".
            writer.Write(toWrite.BdnHar_special1 ?? "");
            writer.Write(toWrite.BdnHar_special2 ?? "");
            writer.Write(toWrite.BdnHar_special3 ?? "");
            writer.Write(toWrite.BdnHar_HarGor);
            writer.Write(toWrite.BdnHar_KnsIsGor);
            writer.Write(toWrite.BdnHar_KnsFat);
            writer.Write(toWrite.BdnHar_TesMik);
            writer.Write(toWrite.BdnHar_rezervasyon_miktari);
            writer.Write(toWrite.BdnHar_rezerveden_teslim_edilen);
            writer.Write(toWrite.BdnHar_DBCno);
            writer.Write(toWrite.BdnHar_Spec_Rec_no);
            writer.Write(toWrite.BdnHar_iptal);
            writer.Write(toWrite.BdnHar_fileid);
            writer.Write(toWrite.BdnHar_hidden);
            writer.Write(toWrite.BdnHar_kilitli);
            writer.Write(toWrite.BdnHar_degisti);
            writer.Write(toWrite.BdnHar_checksum);
            writer.Write(toWrite.BdnHar_create_user);
            writer.Write(toWrite.BdnHar_lastup_user);
            writer.Write(toWrite.BdnHar_Tipi);
            writer.Write(toWrite.BdnHar_BedenNo);
            // Only Ticks are stored, so the DateTimeKind is not kept; ReadFromBinaryReader gets
            // back Unspecified dates.
            writer.Write(toWrite.BdnHar_create_date.Ticks);
            writer.Write(toWrite.BdnHar_lastup_date.Ticks);
        }

        /// <summary>
        /// Reads exactly the layout WriteToBinaryWriter writes, field by field in the same order. A
        /// shorter or reordered stream throws or gives wrong values.
        /// </summary>
        public static BEDEN_HAREKETLERI ReadFromBinaryReader(BinaryReader reader)
        {
            // The leading version int is read and ignored; there is only one layout.
            reader.ReadInt32();
            // The constructor's new Guid and current dates are overwritten right below with the
            // stored values.
            BEDEN_HAREKETLERI b = new BEDEN_HAREKETLERI();
            b.BdnHar_Guid = new Guid(reader.ReadBytes(16));
            b.BdnHar_Har_uid = new Guid(reader.ReadBytes(16));
            b.BdnHar_special1 = reader.ReadString();
            b.BdnHar_special2 = reader.ReadString();
            b.BdnHar_special3 = reader.ReadString();
            b.BdnHar_HarGor = reader.ReadDouble();
            b.BdnHar_KnsIsGor = reader.ReadDouble();
            b.BdnHar_KnsFat = reader.ReadDouble();
            b.BdnHar_TesMik = reader.ReadDouble();
            b.BdnHar_rezervasyon_miktari = reader.ReadDouble();
            b.BdnHar_rezerveden_teslim_edilen = reader.ReadDouble();
            b.BdnHar_DBCno = reader.ReadInt32();
            b.BdnHar_Spec_Rec_no = reader.ReadInt32();
            b.BdnHar_iptal = reader.ReadInt32();
            b.BdnHar_fileid = reader.ReadInt32();
            b.BdnHar_hidden = reader.ReadInt32();
            b.BdnHar_kilitli = reader.ReadInt32();
            b.BdnHar_degisti = reader.ReadInt32();
            b.BdnHar_checksum = reader.ReadInt32();
            b.BdnHar_create_user = reader.ReadInt32();
            b.BdnHar_lastup_user = reader.ReadInt32();
            b.BdnHar_Tipi = reader.ReadInt32();
            b.BdnHar_BedenNo = reader.ReadInt32();
            b.BdnHar_create_date = new DateTime(reader.ReadInt64());
            b.BdnHar_lastup_date = new DateTime(reader.ReadInt64());
            return b;
        }
    }
}
