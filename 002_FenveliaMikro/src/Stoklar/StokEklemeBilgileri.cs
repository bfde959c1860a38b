/*
 * Holds the line details of a stock being added to the basket and moves them to and from a binary
 * stream. WriteToBinaryWriter writes a leading 1, eight strings, nine doubles, five ints, three
 * bools, the nested price and then two counted lists. ReadFromBinaryReader reads the same sequence
 * into a fresh instance. Any field added, removed or reordered in one method must be changed the
 * same way in the other, or every later value is misread.
 */
using System.Collections.Generic;
using System.IO;
using Fenvelia.Mikro.BedenHareketleri;
using Fenvelia.Mikro.Stoklar.FiyatListeleri;
using Fenvelia.Mikro.Stoklar.StokSerino;

namespace Fenvelia.Mikro.Stoklar
{
    /// <summary>
    /// Stogun sepete eklenirken tasidigi satir bilgileri: miktarlar, birim, vergi, fiyat, parti/lot, renk-beden ve seri no
    /// </summary>
    public class StokEklemeBilgileri
    {
        public string Aciklama1 { get; set; }
        public string Raf { get; set; }
        public string etiket_basimi_barkod { get; set; }
        public string paket_kodu { get; set; }
        public string parti_kodu { get; set; }
        public string proje_kodu { get; set; }
        public string sorumluluk_merkezi_kodu { get; set; }
        public string sth_isemri_gider_kodu { get; set; }
        public double Miktar { get; set; }
        public double Miktar2 { get; set; }
        public double MiktarMF { get; set; }
        public double Miktar_Formul_FormulMiktar { get; set; }
        public double Miktar_Formul_Olcu1 { get; set; }
        public double Miktar_Formul_Olcu2 { get; set; }
        public double Miktar_Formul_Olcu3 { get; set; }
        public double Miktar_Formul_Olcu4 { get; set; }
        public double Miktar_Formul_Olcu5 { get; set; }
        public int Miktar_Formul_FormulMiktarNo { get; set; }
        public int GirisCikis { get; set; }
        public int lot_no { get; set; }
        public int sth_birim_pntr { get; set; }
        public int vergi_pntr { get; set; }
        public bool SatirBirlestir { get; set; }
        public bool SatisFaturasiIade { get; set; }
        public bool SepetteMevcutMuKontroluYap { get; set; }
        public FiyatTanimlamasi BirimFiyat { get; set; }
        public List<BEDEN_HAREKETLERI> renk_beden_hareketleri { get; set; }
        public List<STOK_SERINO_TANIMLARI> serino_tanimlari { get; set; }

        /// <summary>
        /// Strings start as "", the price and both lists are created, numbers are 0 and flags are
        /// false. A fresh object can therefore be written without null checks.
        /// </summary>
        public StokEklemeBilgileri()
        {
            Aciklama1 = "";
            Raf = "";
            etiket_basimi_barkod = "";
            paket_kodu = "";
            parti_kodu = "";
            proje_kodu = "";
            sorumluluk_merkezi_kodu = "";
            sth_isemri_gider_kodu = "";
            BirimFiyat = new FiyatTanimlamasi();
            renk_beden_hareketleri = new List<BEDEN_HAREKETLERI>();
            serino_tanimlari = new List<STOK_SERINO_TANIMLARI>();
            // The unit pointer defaults to 1, the only non-zero numeric default here.
            sth_birim_pntr = 1;
        }

        public static void WriteToBinaryWriter(StokEklemeBilgileri toWrite, BinaryWriter w, int versiyon)
        {
            // A leading Int32 of 1. The reader consumes these four bytes without checking the
            // value.
            w.Write(1);
            // Null strings are written as "", so after a round trip a null field comes back as an
            // empty string.
            w.Write(toWrite.Aciklama1 ?? "");
            w.Write(toWrite.Raf ?? "");
            w.Write(toWrite.etiket_basimi_barkod ?? "");
            w.Write(toWrite.paket_kodu ?? "");
            w.Write(toWrite.parti_kodu ?? "");
            w.Write(toWrite.proje_kodu ?? "");
            w.Write(toWrite.sorumluluk_merkezi_kodu ?? "");
            w.Write(toWrite.sth_isemri_gider_kodu ?? "");
            // Doubles take 8 bytes each and ints take 4. The reader calls ReadDouble and ReadInt32
            // at the same positions.
            w.Write(toWrite.Miktar);
            w.Write(toWrite.Miktar2);
            w.Write(toWrite.MiktarMF);
            w.Write(toWrite.Miktar_Formul_FormulMiktar);
            w.Write(toWrite.Miktar_Formul_Olcu1);
            w.Write(toWrite.Miktar_Formul_Olcu2);
            w.Write(toWrite.Miktar_Formul_Olcu3);
            w.Write(toWrite.Miktar_Formul_Olcu4);
            w.Write(toWrite.Miktar_Formul_Olcu5);
            w.Write(toWrite.Miktar_Formul_FormulMiktarNo);
            w.Write(toWrite.GirisCikis);
            w.Write(toWrite.lot_no);
            w.Write(toWrite.sth_birim_pntr);
            w.Write(toWrite.vergi_pntr);
            w.Write(toWrite.SatirBirlestir);
            w.Write(toWrite.SatisFaturasiIade);
            w.Write(toWrite.SepetteMevcutMuKontroluYap);
            // The nested price and each list item are written by their own classes, and each is
            // given 1 as its version.
            FiyatTanimlamasi.WriteToBinaryWriter(toWrite.BirimFiyat, w, 1);
            // Each list is written as its Count followed by its items, so the reader knows how
            // many entries to read. Both lists must be non-null here, because Count is read
            // directly.
            w.Write(toWrite.renk_beden_hareketleri.Count);
            foreach (BEDEN_HAREKETLERI b in toWrite.renk_beden_hareketleri) BEDEN_HAREKETLERI.WriteToBinaryWriter(b, w, 1);
            w.Write(toWrite.serino_tanimlari.Count);
            foreach (STOK_SERINO_TANIMLARI s in toWrite.serino_tanimlari) STOK_SERINO_TANIMLARI.WriteToBinaryWriter(s, w, 1);
        }

        /// <summary>
        /// Expects exactly the layout that WriteToBinaryWriter produces. A stream in any other
        /// order, or one that is cut short, gives wrong values or an end-of-stream exception.
        /// </summary>
        public static StokEklemeBilgileri ReadFromBinaryReader(BinaryReader r)
        {
            r.ReadInt32();
            // The new instance already has empty lists, so the loops below only append.
            StokEklemeBilgileri e = new StokEklemeBilgileri();
            e.Aciklama1 = r.ReadString();
            e.Raf = r.ReadString();
            e.etiket_basimi_barkod = r.ReadString();
            e.paket_kodu = r.ReadString();
            e.parti_kodu = r.ReadString();
            e.proje_kodu = r.ReadString();
            e.sorumluluk_merkezi_kodu = r.ReadString();
            e.sth_isemri_gider_kodu = r.ReadString();
            e.Miktar = r.ReadDouble();
            e.Miktar2 = r.ReadDouble();
            e.MiktarMF = r.ReadDouble();
            e.Miktar_Formul_FormulMiktar = r.ReadDouble();
            e.Miktar_Formul_Olcu1 = r.ReadDouble();
            e.Miktar_Formul_Olcu2 = r.ReadDouble();
            e.Miktar_Formul_Olcu3 = r.ReadDouble();
            e.Miktar_Formul_Olcu4 = r.ReadDouble();
            e.Miktar_Formul_Olcu5 = r.ReadDouble();
            e.Miktar_Formul_FormulMiktarNo = r.ReadInt32();
            e.GirisCikis = r.ReadInt32();
            e.lot_no = r.ReadInt32();
            e.sth_birim_pntr = r.ReadInt32();
            e.vergi_pntr = r.ReadInt32();
            e.SatirBirlestir = r.ReadBoolean();
            e.SatisFaturasiIade = r.ReadBoolean();
            e.SepetteMevcutMuKontroluYap = r.ReadBoolean();
            e.BirimFiyat = FiyatTanimlamasi.ReadFromBinaryReader(r);
            // For example, a stored count of 2 reads two BEDEN_HAREKETLERI records before the
            // serial-number count, and a count of 0 reads none.
            int bedenler = r.ReadInt32();
            for (int i = 0; i < bedenler; i++) e.renk_beden_hareketleri.Add(BEDEN_HAREKETLERI.ReadFromBinaryReader(r));
            int serinolar = r.ReadInt32();
            for (int i = 0; i < serinolar; i++) e.serino_tanimlari.Add(STOK_SERINO_TANIMLARI.ReadFromBinaryReader(r));
            return e;
        }
    }
}
