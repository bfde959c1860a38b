/*
 * Defines a flat record of public properties and converts it to and from a fixed-order binary
 * layout with BinaryWriter and BinaryReader. Writing runs WriteToByteArray, then WriteToStream,
 * then WriteToBinaryWriter. Reading runs ReadFromByteArray, then ReadFromStream, then
 * ReadFromBinaryReader. Each outer method only wraps its input in the type the next layer needs.
 * The layout holds no field names or tags, only a leading version integer followed by the values,
 * so the writer and the reader must list the fields in the same order with the same widths. The
 * parameterless constructor gives defaults to records built in code, and the reader starts from it
 * before replacing every property.
 */
using System;
using System.IO;

//object version  : 1
/// <summary>
/// Contains the necessary methods for serialization.<br />
/// </summary>

namespace Fenvelia.Mikro.StokHareket
{
    /// <summary>
    /// Each property is a plain auto-property with no validation. String properties must be
    /// non-null when the record is written, because BinaryWriter.Write(string) throws
    /// ArgumentNullException on null.
    /// </summary>
    public class E_IRSALIYE_DETAYLARI
    {
        /// <summary>
        /// eir_Guid
        /// </summary>
        public Guid eir_Guid { get; set; }
        /// <summary>
        /// eir_DBCno
        /// </summary>
        public int eir_DBCno { get; set; }
        /// <summary>
        /// eir_SpecRECno
        /// </summary>
        public int eir_SpecRECno { get; set; }
        /// <summary>
        /// eir_iptal
        /// </summary>
        public bool eir_iptal { get; set; }
        /// <summary>
        /// eir_fileid
        /// </summary>
        public int eir_fileid { get; set; }
        /// <summary>
        /// eir_hidden
        /// </summary>
        public bool eir_hidden { get; set; }
        /// <summary>
        /// eir_kilitli
        /// </summary>
        public bool eir_kilitli { get; set; }
        /// <summary>
        /// eir_degisti
        /// </summary>
        public bool eir_degisti { get; set; }
        /// <summary>
        /// eir_checksum
        /// </summary>
        public int eir_checksum { get; set; }
        /// <summary>
        /// eir_create_user
        /// </summary>
        public int eir_create_user { get; set; }
        /// <summary>
        /// eir_create_date
        /// </summary>
        public DateTime eir_create_date { get; set; }
        /// <summary>
        /// eir_lastup_user
        /// </summary>
        public int eir_lastup_user { get; set; }
        /// <summary>
        /// eir_lastup_date
        /// </summary>
        public DateTime eir_lastup_date { get; set; }
        /// <summary>
        /// eir_special1
        /// </summary>
        public string eir_special1 { get; set; }
        /// <summary>
        /// eir_special2
        /// </summary>
        public string eir_special2 { get; set; }
        /// <summary>
        /// eir_special3
        /// </summary>
        public string eir_special3 { get; set; }
        /// <summary>
        /// eir_firma_no
        /// </summary>
        public int eir_firma_no { get; set; }
        /// <summary>
        /// eir_evrak_tip
        /// </summary>
        public enum_sth_evraktip eir_evrak_tip { get; set; }
        /// <summary>
        /// eir_tipi
        /// </summary>
        public enum_eir_tipi eir_tipi { get; set; }
        /// <summary>
        /// eir_evrakno_seri
        /// </summary>
        public string eir_evrakno_seri { get; set; }
        /// <summary>
        /// eir_evrakno_sira
        /// </summary>
        public int eir_evrakno_sira { get; set; }
        /// <summary>
        /// eir_gib_seri
        /// </summary>
        public string eir_gib_seri { get; set; }
        /// <summary>
        /// eir_gib_sira
        /// </summary>
        public int eir_gib_sira { get; set; }
        /// <summary>
        /// eir_pozisyon
        /// </summary>
        public enum_eir_pozisyon eir_pozisyon { get; set; }
        /// <summary>
        /// eir_uuid
        /// </summary>
        public string eir_uuid { get; set; }
        /// <summary>
        /// eir_mVkn
        /// </summary>
        public string eir_mVkn { get; set; }
        /// <summary>
        /// eir_tasiyici_firma_kodu
        /// </summary>
        public string eir_tasiyici_firma_kodu { get; set; }
        /// <summary>
        /// eir_sofor_uid
        /// </summary>
        public Guid eir_sofor_uid { get; set; }
        /// <summary>
        /// eir_sofor2_uid
        /// </summary>
        public Guid eir_sofor2_uid { get; set; }
        /// <summary>
        /// eir_tasiyici_arac_plaka
        /// </summary>
        public string eir_tasiyici_arac_plaka { get; set; }
        /// <summary>
        /// eir_tasiyici_dorse_plaka1
        /// </summary>
        public string eir_tasiyici_dorse_plaka1 { get; set; }
        /// <summary>
        /// eir_tasiyici_dorse_plaka2
        /// </summary>
        public string eir_tasiyici_dorse_plaka2 { get; set; }
        /// <summary>
        /// eir_stok_konsinye
        /// </summary>
        public enum_eir_stok_konsinye eir_stok_konsinye { get; set; }
        /// <summary>
        /// eir_toptanci_firma_kodu
        /// </summary>
        public string eir_toptanci_firma_kodu { get; set; }
        /// <summary>
        /// eir_bayi_firma_kodu
        /// </summary>
        public string eir_bayi_firma_kodu { get; set; }
        /// <summary>
        /// eir_sofor_adi
        /// </summary>
        public string eir_sofor_adi { get; set; }
        /// <summary>
        /// eir_sofor_soyadi
        /// </summary>
        public string eir_sofor_soyadi { get; set; }
        /// <summary>
        /// eir_sofor2_adi
        /// </summary>
        public string eir_sofor2_adi { get; set; }
        /// <summary>
        /// eir_sofor2_soyadi
        /// </summary>
        public string eir_sofor2_soyadi { get; set; }
        /// <summary>
        /// eir_matbu_belgeno
        /// </summary>
        public string eir_matbu_belgeno { get; set; }
        /// <summary>
        /// eir_matbu_tarih
        /// </summary>
        public DateTime eir_matbu_tarih { get; set; }
        /// <summary>
        /// eir_sofor_tckn
        /// </summary>
        public string eir_sofor_tckn { get; set; }
        /// <summary>
        /// eir_sofor2_tckn
        /// </summary>
        public string eir_sofor2_tckn { get; set; }
        /// <summary>
        /// eir_kargo_no
        /// </summary>
        public string eir_kargo_no { get; set; }
        /// <summary>
        /// eir_asama_no
        /// </summary>
        public string eir_asama_no { get; set; }
        /// <summary>
        /// eir_tasima_yontemi
        /// </summary>
        public string eir_tasima_yontemi { get; set; }
        /// <summary>
        /// eir_arac_tipi
        /// </summary>
        public string eir_arac_tipi { get; set; }
        /// <summary>
        /// eir_guzergah_kodu
        /// </summary>
        public string eir_guzergah_kodu { get; set; }
        /// <summary>
        /// eir_detay_bilgi
        /// </summary>
        public string eir_detay_bilgi { get; set; }
        /// <summary>
        /// eir_baslama_zamani
        /// </summary>
        public DateTime eir_baslama_zamani { get; set; }
        /// <summary>
        /// eir_bitis_zamani
        /// </summary>
        public DateTime eir_bitis_zamani { get; set; }
        /// <summary>
        /// eir_normal_iade
        /// </summary>
        public enum_sth_normal_iade eir_normal_iade { get; set; }
        /// <summary>
        /// eir_tip
        /// </summary>
        public enum_eir_tip eir_tip { get; set; }
        /// <summary>
        /// sth_eirs_senaryo
        /// </summary>
        public enum_sth_eirs_senaryo sth_eirs_senaryo { get; set; }
        /// <summary>
        /// sth_eirs_tipi
        /// </summary>
        public enum_sth_eirs_tipi sth_eirs_tipi { get; set; }
        /// <summary>
        /// sth_teslim_tarihi
        /// </summary>
        public DateTime sth_teslim_tarihi { get; set; }
        /// <summary>
        /// sth_matbu_fl
        /// </summary>
        public bool sth_matbu_fl { get; set; }
        /// <summary>
        /// sth_yetkili_uid
        /// </summary>
        public Guid sth_yetkili_uid { get; set; }

        /// <summary>
        /// Deserialization ctor
        /// </summary>
        public E_IRSALIYE_DETAYLARI()
        {
            // eir_Guid is not generated here; among the identifiers, only eir_uuid further down
            // gets a freshly generated value.
            eir_Guid = Guid.Empty;
            // eir_fileid gets a fixed default, while the int fields not mentioned in the
            // constructor keep the C# default of 0 and the bool fields keep false.
            eir_fileid = 614;
            // Date defaults come from the local clock at construction. Only Ticks are serialized,
            // so the DateTimeKind is not stored.
            eir_create_date = System.DateTime.Now;
            eir_lastup_date = System.DateTime.Now;
            // Enum properties get explicit defaults here except sth_eirs_senaryo and
            // sth_eirs_tipi, which stay at whatever member has the underlying number 0.
            eir_evrak_tip = enum_sth_evraktip.CikisIrsaliyesi;
            eir_tipi = enum_eir_tipi.Default;
            eir_pozisyon = enum_eir_pozisyon.Default;
            eir_sofor_uid = System.Guid.Empty;
            eir_sofor2_uid = System.Guid.Empty;
            eir_stok_konsinye = enum_eir_stok_konsinye.Stok;
            eir_matbu_tarih = System.DateTime.Now;
            eir_baslama_zamani = System.DateTime.Now;
            eir_bitis_zamani = System.DateTime.Now;
            eir_normal_iade = enum_sth_normal_iade.Normal;
            eir_tip = enum_eir_tip.Default;
            // Every string property starts empty, so a freshly constructed record can be written
            // straight away without the writer throwing on a null string.
            eir_special1 = "";
            eir_special2 = "";
            eir_special3 = "";
            eir_evrakno_seri = "";
            eir_gib_seri = "";
            eir_uuid = "";
            eir_mVkn = "";
            eir_tasiyici_firma_kodu = "";
            eir_tasiyici_arac_plaka = "";
            eir_tasiyici_dorse_plaka1 = "";
            eir_tasiyici_dorse_plaka2 = "";
            eir_toptanci_firma_kodu = "";
            eir_bayi_firma_kodu = "";
            eir_sofor_adi = "";
            eir_sofor_soyadi = "";
            eir_sofor2_adi = "";
            eir_sofor2_soyadi = "";
            eir_matbu_belgeno = "";
            eir_sofor_tckn = "";
            eir_sofor2_tckn = "";
            eir_kargo_no = "";
            eir_asama_no = "";
            eir_tasima_yontemi = "";
            eir_arac_tipi = "";
            eir_guzergah_kodu = "";
            eir_detay_bilgi = "";
            // This replaces the empty string assigned to eir_uuid above. Each new instance gets a
            // distinct 36-character GUID text in the default hyphenated format with upper-case hex
            // letters. A read replaces it with the stored text, so it only lasts for records built
            // in code.
            eir_uuid = System.Guid.NewGuid().ToString().ToUpper();
            sth_yetkili_uid = System.Guid.Empty;
            // sth_teslim_tarihi starts at a fixed constant date rather than the current time; like
            // the other dates it is serialized as its tick count.
            sth_teslim_tarihi = new DateTime(1899, 12, 30, 0, 0, 0);
        }

        /// <summary>
        /// Serializes into a new MemoryStream and returns a copy of the bytes written. ToArray
        /// copies only up to the stream length, so unused buffer capacity is not included. A
        /// freshly constructed record gives 251 bytes: 189 bytes of fixed-width fields, 25 empty
        /// strings at one length byte each, and eir_uuid at 1 + 36 bytes.
        /// </summary>
        static public byte[] WriteToByteArray(E_IRSALIYE_DETAYLARI toSerialize, int versiyon)
        {
            MemoryStream memoryStream = new MemoryStream();
            WriteToStream(toSerialize, memoryStream, versiyon);
            return memoryStream.ToArray();
        }

        /// <summary>
        /// Writes at the stream's current position. The BinaryWriter is not disposed, so the
        /// caller's stream stays open and sits just after the record, and several records can be
        /// written back to back.
        /// </summary>
        static public void WriteToStream(E_IRSALIYE_DETAYLARI toWrite, Stream where, int versiyon)
        {
            BinaryWriter writer = new BinaryWriter(where);
            WriteToBinaryWriter(toWrite, writer, versiyon);
        }

        /// <summary>
        /// Emits ints and enum values as 4-byte little-endian integers, bools as one byte, dates as
        /// their 8-byte Ticks, and GUIDs as their 16 raw bytes with no length prefix. Strings are
        /// written with a 7-bit-encoded length prefix in the writer's encoding, which is UTF-8 when
        /// WriteToStream creates the writer. Adding, removing or reordering a line here needs the
        /// same change in ReadFromBinaryReader, or every later field is read from the wrong offset.
        /// </summary>
        static public void WriteToBinaryWriter(E_IRSALIYE_DETAYLARI toWrite, BinaryWriter writer, int versiyon)
        {
            // The version written is the smaller of 1 and versiyon. For example, versiyon 5 writes
            // 1, versiyon 0 writes 0, and a negative value is written unchanged. The fields after
            // it are written the same way whatever this value is.
            int currentVersion = 1;
            if (versiyon < currentVersion)
                currentVersion = versiyon;
            writer.Write(currentVersion);
            // ToByteArray always yields 16 bytes, and the reader depends on that fixed width by
            // reading exactly 16.
            writer.Write(toWrite.eir_Guid.ToByteArray());
            writer.Write(toWrite.eir_DBCno);
            writer.Write(toWrite.eir_SpecRECno);
            writer.Write(toWrite.eir_iptal);
            writer.Write(toWrite.eir_fileid);
            writer.Write(toWrite.eir_hidden);
            writer.Write(toWrite.eir_kilitli);
            writer.Write(toWrite.eir_degisti);
            writer.Write(toWrite.eir_checksum);
            writer.Write(toWrite.eir_create_user);
            // Dates go out as raw ticks, so two records written from different time zones store
            // their local clock readings, not a common instant.
            writer.Write(toWrite.eir_create_date.Ticks);
            writer.Write(toWrite.eir_lastup_user);
            writer.Write(toWrite.eir_lastup_date.Ticks);
            writer.Write(toWrite.eir_special1);
            writer.Write(toWrite.eir_special2);
            writer.Write(toWrite.eir_special3);
            writer.Write(toWrite.eir_firma_no);
            // Enums are stored by their numeric value, so renumbering an enum member changes the
            // meaning of data already written.
            writer.Write((int)toWrite.eir_evrak_tip);
            writer.Write((int)toWrite.eir_tipi);
            writer.Write(toWrite.eir_evrakno_seri);
            writer.Write(toWrite.eir_evrakno_sira);
            writer.Write(toWrite.eir_gib_seri);
            writer.Write(toWrite.eir_gib_sira);
            writer.Write((int)toWrite.eir_pozisyon);
            writer.Write(toWrite.eir_uuid);
            writer.Write(toWrite.eir_mVkn);
            writer.Write(toWrite.eir_tasiyici_firma_kodu);
            writer.Write(toWrite.eir_sofor_uid.ToByteArray());
            writer.Write(toWrite.eir_sofor2_uid.ToByteArray());
            writer.Write(toWrite.eir_tasiyici_arac_plaka);
            writer.Write(toWrite.eir_tasiyici_dorse_plaka1);
            writer.Write(toWrite.eir_tasiyici_dorse_plaka2);
            writer.Write((int)toWrite.eir_stok_konsinye);
            writer.Write(toWrite.eir_toptanci_firma_kodu);
            writer.Write(toWrite.eir_bayi_firma_kodu);
            writer.Write(toWrite.eir_sofor_adi);
            writer.Write(toWrite.eir_sofor_soyadi);
            writer.Write(toWrite.eir_sofor2_adi);
            writer.Write(toWrite.eir_sofor2_soyadi);
            writer.Write(toWrite.eir_matbu_belgeno);
            writer.Write(toWrite.eir_matbu_tarih.Ticks);
            writer.Write(toWrite.eir_sofor_tckn);
            writer.Write(toWrite.eir_sofor2_tckn);
            writer.Write(toWrite.eir_kargo_no);
            writer.Write(toWrite.eir_asama_no);
            writer.Write(toWrite.eir_tasima_yontemi);
            writer.Write(toWrite.eir_arac_tipi);
            writer.Write(toWrite.eir_guzergah_kodu);
            writer.Write(toWrite.eir_detay_bilgi);
            writer.Write(toWrite.eir_baslama_zamani.Ticks);
            writer.Write(toWrite.eir_bitis_zamani.Ticks);
            writer.Write((int)toWrite.eir_normal_iade);
            writer.Write((int)toWrite.eir_tip);
            writer.Write((int)toWrite.sth_eirs_senaryo);
            writer.Write((int)toWrite.sth_eirs_tipi);
            writer.Write(toWrite.sth_teslim_tarihi.Ticks);
            writer.Write(toWrite.sth_matbu_fl);
            writer.Write(toWrite.sth_yetkili_uid.ToByteArray());
        }

        /// <summary>
        /// Wraps the array in a MemoryStream, reads one record from its start and disposes the
        /// stream. Bytes after the record are ignored, and a truncated array ends in an exception
        /// from the reader rather than a partial record.
        /// </summary>
        static public E_IRSALIYE_DETAYLARI ReadFromByteArray(byte[] from)
        {
            MemoryStream oku = new MemoryStream(from);
            E_IRSALIYE_DETAYLARI result = ReadFromStream(oku);
            oku.Dispose();
            return result;
        }

        /// <summary>
        /// Reads from the stream's current position. The BinaryReader is not disposed, so the
        /// stream stays open for further reads after this record.
        /// </summary>
        static public E_IRSALIYE_DETAYLARI ReadFromStream(Stream from)
        {
            return ReadFromBinaryReader(new BinaryReader(from));
        }

        /// <summary>
        /// Starts from a constructed instance and then assigns every property from the data. After
        /// a successful read, none of the constructor's defaults are left, including the generated
        /// eir_uuid and the current-time dates. The reads must mirror WriteToBinaryWriter's order
        /// and widths exactly.
        /// </summary>
        static public E_IRSALIYE_DETAYLARI ReadFromBinaryReader(BinaryReader reader)
        {
            E_IRSALIYE_DETAYLARI result = new E_IRSALIYE_DETAYLARI();
            int okunanVersion;

            // Consumes the 4-byte version header so the next read starts at eir_Guid. The reads
            // below take the same path for every version value.
            okunanVersion = reader.ReadInt32();

            // At the end of the data ReadBytes returns fewer than 16 bytes, and the Guid
            // constructor then throws ArgumentException.
            result.eir_Guid = new System.Guid(reader.ReadBytes(16));
            result.eir_DBCno = reader.ReadInt32();
            result.eir_SpecRECno = reader.ReadInt32();
            result.eir_iptal = reader.ReadBoolean();
            result.eir_fileid = reader.ReadInt32();
            result.eir_hidden = reader.ReadBoolean();
            result.eir_kilitli = reader.ReadBoolean();
            result.eir_degisti = reader.ReadBoolean();
            result.eir_checksum = reader.ReadInt32();
            result.eir_create_user = reader.ReadInt32();
            // A restored date has DateTimeKind.Unspecified whatever Kind it had when written.
            result.eir_create_date = new System.DateTime(reader.ReadInt64());
            result.eir_lastup_user = reader.ReadInt32();
            result.eir_lastup_date = new System.DateTime(reader.ReadInt64());
            result.eir_special1 = reader.ReadString();
            result.eir_special2 = reader.ReadString();
            result.eir_special3 = reader.ReadString();
            result.eir_firma_no = reader.ReadInt32();
            // The cast does not check the number against the enum's named members, so an unknown
            // stored value is kept as an unnamed enum value instead of being rejected.
            result.eir_evrak_tip = (enum_sth_evraktip)reader.ReadInt32();
            result.eir_tipi = (enum_eir_tipi)reader.ReadInt32();
            result.eir_evrakno_seri = reader.ReadString();
            result.eir_evrakno_sira = reader.ReadInt32();
            result.eir_gib_seri = reader.ReadString();
            result.eir_gib_sira = reader.ReadInt32();
            result.eir_pozisyon = (enum_eir_pozisyon)reader.ReadInt32();
            result.eir_uuid = reader.ReadString();
            result.eir_mVkn = reader.ReadString();
            result.eir_tasiyici_firma_kodu = reader.ReadString();
            result.eir_sofor_uid = new System.Guid(reader.ReadBytes(16));
            result.eir_sofor2_uid = new System.Guid(reader.ReadBytes(16));
            result.eir_tasiyici_arac_plaka = reader.ReadString();
            result.eir_tasiyici_dorse_plaka1 = reader.ReadString();
            result.eir_tasiyici_dorse_plaka2 = reader.ReadString();
            result.eir_stok_konsinye = (enum_eir_stok_konsinye)reader.ReadInt32();
            result.eir_toptanci_firma_kodu = reader.ReadString();
            result.eir_bayi_firma_kodu = reader.ReadString();
            result.eir_sofor_adi = reader.ReadString();
            result.eir_sofor_soyadi = reader.ReadString();
            result.eir_sofor2_adi = reader.ReadString();
            result.eir_sofor2_soyadi = reader.ReadString();
            result.eir_matbu_belgeno = reader.ReadString();
            result.eir_matbu_tarih = new System.DateTime(reader.ReadInt64());
            result.eir_sofor_tckn = reader.ReadString();
            result.eir_sofor2_tckn = reader.ReadString();
            result.eir_kargo_no = reader.ReadString();
            result.eir_asama_no = reader.ReadString();
            result.eir_tasima_yontemi = reader.ReadString();
            result.eir_arac_tipi = reader.ReadString();
            result.eir_guzergah_kodu = reader.ReadString();
            result.eir_detay_bilgi = reader.ReadString();
            result.eir_baslama_zamani = new System.DateTime(reader.ReadInt64());
            result.eir_bitis_zamani = new System.DateTime(reader.ReadInt64());
            result.eir_normal_iade = (enum_sth_normal_iade)reader.ReadInt32();
            result.eir_tip = (enum_eir_tip)reader.ReadInt32();
            result.sth_eirs_senaryo = (enum_sth_eirs_senaryo)reader.ReadInt32();
            result.sth_eirs_tipi = (enum_sth_eirs_tipi)reader.ReadInt32();
            result.sth_teslim_tarihi = new System.DateTime(reader.ReadInt64());
            result.sth_matbu_fl = reader.ReadBoolean();
            result.sth_yetkili_uid = new System.Guid(reader.ReadBytes(16));

            return result;
        }
    }
}
