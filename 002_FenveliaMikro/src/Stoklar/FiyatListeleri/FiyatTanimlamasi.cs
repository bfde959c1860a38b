/*
 * Holds how one line's unit price is made up and derives its discount, expense and net unit
 * amounts, plus a fixed binary layout for storing it. Nothing is cached: IskontoTutariToplam walks
 * the six discount slots in order, and MasrafTutariToplam recomputes the discounts before walking
 * the four expense slots on the discounted price. FiyatNetMasrafli combines both, so every read
 * reflects the current property values. Uygula turns one slot into a per-unit amount.
 * WriteToBinaryWriter and ReadFromBinaryReader must keep the same field order and types.
 */
using System.IO;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Kurlar;

namespace Fenvelia.Mikro.Stoklar.FiyatListeleri
{
    /// <summary>
    /// Bir satirin birim fiyati: brut fiyat, 6 iskonto ve 4 masraf. Uygulama sekilleri enum_IskontoMasrafUygulamaSekli
    /// numaralaridir (satir kayitlarindaki sth_isk_mas gibi). Iskonto ve masraflar sirayla uygulanir:
    /// BrutToplamdanYuzde brut fiyatin yuzdesi, AraToplamdanYuzde o ana kadarki ara toplamin yuzdesi, BirimTutar
    /// birim basina tutar, ToplamTutar Miktar'a bolunen satir tutaridir.
    /// </summary>
    public class FiyatTanimlamasi
    {
        public double FiyatBrut { get; set; }
        public int DovizCinsi { get; set; }
        public Kur Kur { get; set; }
        public int BirimPntr { get; set; }
        public enum_Fiyat_Kaynagi FiyatKaynagi { get; set; }

        /// <summary>
        /// ToplamTutar seklindeki iskonto / masraflarin birime bolunecegi miktar (0 ise 1 sayilir)
        /// </summary>
        public double Miktar { get; set; }

        /// <summary>
        /// Each slot is a pair: the UygulamaSekli number, which Uygula casts to
        /// enum_IskontoMasrafUygulamaSekli, and a percent or amount. A slot whose value is 0 adds
        /// nothing whatever its kind, so unused slots can stay at their default.
        /// </summary>
        public int Iskonto_1_UygulamaSekli { get; set; }
        public double Iskonto_1_YuzdeVeyaMiktar { get; set; }
        public int Iskonto_2_UygulamaSekli { get; set; }
        public double Iskonto_2_YuzdeVeyaMiktar { get; set; }
        public int Iskonto_3_UygulamaSekli { get; set; }
        public double Iskonto_3_YuzdeVeyaMiktar { get; set; }
        public int Iskonto_4_UygulamaSekli { get; set; }
        public double Iskonto_4_YuzdeVeyaMiktar { get; set; }
        public int Iskonto_5_UygulamaSekli { get; set; }
        public double Iskonto_5_YuzdeVeyaMiktar { get; set; }
        public int Iskonto_6_UygulamaSekli { get; set; }
        public double Iskonto_6_YuzdeVeyaMiktar { get; set; }
        public int Masraf_1_UygulamaSekli { get; set; }
        public double Masraf_1_YuzdeVeyaMiktar { get; set; }
        public int Masraf_2_UygulamaSekli { get; set; }
        public double Masraf_2_YuzdeVeyaMiktar { get; set; }
        public int Masraf_3_UygulamaSekli { get; set; }
        public double Masraf_3_YuzdeVeyaMiktar { get; set; }
        public int Masraf_4_UygulamaSekli { get; set; }
        public double Masraf_4_YuzdeVeyaMiktar { get; set; }

        /// <summary>
        /// Set by BeginInit and cleared by EndInit; only InitDevamEdiyor reads it, and no amount in
        /// this class depends on it.
        /// </summary>
        private bool _init;

        public FiyatTanimlamasi()
        {
            // Kur is created here because ReadFromBinaryReader fills its fields in place and
            // WriteToBinaryWriter reads them with no null check. Miktar starts at 1, so a
            // ToplamTutar slot counts as per unit until a quantity is set.
            Kur = new Kur();
            Miktar = 1;
            FiyatKaynagi = enum_Fiyat_Kaynagi.Tanimsiz;
        }

        /// <summary>
        /// Toplu atama basladi; hesaplanan tutarlar her okunusta yeniden hesaplandigi icin yalniz durumu isaretler.
        /// </summary>
        public void BeginInit() { _init = true; }

        public void EndInit() { _init = false; }

        public bool InitDevamEdiyor { get { return _init; } }

        /// <summary>
        /// Returns one slot's amount per unit. It is a percent of FiyatBrut, a percent of the
        /// running ara_toplam, or the value as is. For ToplamTutar and any unmatched number it is
        /// the value divided by Miktar: 30 with Miktar 3 gives 10, and with Miktar 0 gives 30.
        /// </summary>
        private double Uygula(int sekil, double deger, double ara_toplam)
        {
            switch ((enum_IskontoMasrafUygulamaSekli)sekil)
            {
                case enum_IskontoMasrafUygulamaSekli.BrutToplamdanYuzde: return FiyatBrut * deger / 100;
                case enum_IskontoMasrafUygulamaSekli.AraToplamdanYuzde: return ara_toplam * deger / 100;
                case enum_IskontoMasrafUygulamaSekli.BirimTutar: return deger;
                default: return deger / (Miktar == 0 ? 1 : Miktar);
            }
        }

        /// <summary>
        /// Birim basina iskonto tutarlari toplami
        /// </summary>
        public double IskontoTutariToplam
        {
            get
            {
                // Each discount is taken from the running subtotal, so a later AraToplamdanYuzde
                // slot sees the earlier ones. With FiyatBrut 100, slot 1 BrutToplamdanYuzde 10
                // gives 10 (ara 90) and slot 2 AraToplamdanYuzde 10 gives 9 (ara 81), for a total
                // of 19.
                double ara = FiyatBrut, toplam = 0;
                { double t = Uygula(Iskonto_1_UygulamaSekli, Iskonto_1_YuzdeVeyaMiktar, ara); toplam += t; ara -= t; }
                { double t = Uygula(Iskonto_2_UygulamaSekli, Iskonto_2_YuzdeVeyaMiktar, ara); toplam += t; ara -= t; }
                { double t = Uygula(Iskonto_3_UygulamaSekli, Iskonto_3_YuzdeVeyaMiktar, ara); toplam += t; ara -= t; }
                { double t = Uygula(Iskonto_4_UygulamaSekli, Iskonto_4_YuzdeVeyaMiktar, ara); toplam += t; ara -= t; }
                { double t = Uygula(Iskonto_5_UygulamaSekli, Iskonto_5_YuzdeVeyaMiktar, ara); toplam += t; ara -= t; }
                { double t = Uygula(Iskonto_6_UygulamaSekli, Iskonto_6_YuzdeVeyaMiktar, ara); toplam += t; ara -= t; }
                return toplam;
            }
        }

        /// <summary>
        /// Birim basina masraf tutarlari toplami; yuzdeler iskontolu fiyat uzerinden
        /// </summary>
        public double MasrafTutariToplam
        {
            get
            {
                // Expenses start from the discounted price and are added to the running subtotal.
                // Continuing the example, a first AraToplamdanYuzde 5 slot gives 81*5/100 = 4.05,
                // and FiyatNetMasrafli becomes 100 - 19 + 4.05 = 85.05.
                double ara = FiyatBrut - IskontoTutariToplam, toplam = 0;
                { double t = Uygula(Masraf_1_UygulamaSekli, Masraf_1_YuzdeVeyaMiktar, ara); toplam += t; ara += t; }
                { double t = Uygula(Masraf_2_UygulamaSekli, Masraf_2_YuzdeVeyaMiktar, ara); toplam += t; ara += t; }
                { double t = Uygula(Masraf_3_UygulamaSekli, Masraf_3_YuzdeVeyaMiktar, ara); toplam += t; ara += t; }
                { double t = Uygula(Masraf_4_UygulamaSekli, Masraf_4_YuzdeVeyaMiktar, ara); toplam += t; ara += t; }
                return toplam;
            }
        }

        /// <summary>
        /// Iskontolar dusulmus, masraflar eklenmis birim fiyat
        /// </summary>
        public double FiyatNetMasrafli { get { return FiyatBrut - IskontoTutariToplam + MasrafTutariToplam; } }

        public static void WriteToBinaryWriter(FiyatTanimlamasi toWrite, BinaryWriter w, int versiyon)
        {
            // The leading Int32 1 is a layout marker that ReadFromBinaryReader reads and discards
            // before the first real field.
            w.Write(1);
            w.Write(toWrite.FiyatBrut);
            w.Write(toWrite.DovizCinsi);
            w.Write(toWrite.Kur.dov_no);
            // The rate date goes out as its Ticks (Int64). Reading rebuilds it with new
            // DateTime(ticks), so the moment comes back but its DateTimeKind is Unspecified.
            w.Write(toWrite.Kur.dov_tarih.Ticks);
            w.Write(toWrite.Kur.dov_fiyat);
            w.Write(toWrite.BirimPntr);
            w.Write((int)toWrite.FiyatKaynagi);
            w.Write(toWrite.Miktar);
            w.Write(toWrite.Iskonto_1_UygulamaSekli);
            w.Write(toWrite.Iskonto_1_YuzdeVeyaMiktar);
            w.Write(toWrite.Iskonto_2_UygulamaSekli);
            w.Write(toWrite.Iskonto_2_YuzdeVeyaMiktar);
            w.Write(toWrite.Iskonto_3_UygulamaSekli);
            w.Write(toWrite.Iskonto_3_YuzdeVeyaMiktar);
            w.Write(toWrite.Iskonto_4_UygulamaSekli);
            w.Write(toWrite.Iskonto_4_YuzdeVeyaMiktar);
            w.Write(toWrite.Iskonto_5_UygulamaSekli);
            w.Write(toWrite.Iskonto_5_YuzdeVeyaMiktar);
            w.Write(toWrite.Iskonto_6_UygulamaSekli);
            w.Write(toWrite.Iskonto_6_YuzdeVeyaMiktar);
            w.Write(toWrite.Masraf_1_UygulamaSekli);
            w.Write(toWrite.Masraf_1_YuzdeVeyaMiktar);
            w.Write(toWrite.Masraf_2_UygulamaSekli);
            w.Write(toWrite.Masraf_2_YuzdeVeyaMiktar);
            w.Write(toWrite.Masraf_3_UygulamaSekli);
            w.Write(toWrite.Masraf_3_YuzdeVeyaMiktar);
            w.Write(toWrite.Masraf_4_UygulamaSekli);
            w.Write(toWrite.Masraf_4_YuzdeVeyaMiktar);
        }

        public static FiyatTanimlamasi ReadFromBinaryReader(BinaryReader r)
        {
            // Fields are read back in exactly the order and widths they were written: Int32 for
            // each UygulamaSekli and Double for each amount. A change to one side must be made on
            // the other too, or every later field shifts.
            r.ReadInt32();
            FiyatTanimlamasi f = new FiyatTanimlamasi();
            f.FiyatBrut = r.ReadDouble();
            f.DovizCinsi = r.ReadInt32();
            f.Kur.dov_no = r.ReadInt32();
            f.Kur.dov_tarih = new System.DateTime(r.ReadInt64());
            f.Kur.dov_fiyat = r.ReadDouble();
            f.BirimPntr = r.ReadInt32();
            f.FiyatKaynagi = (enum_Fiyat_Kaynagi)r.ReadInt32();
            f.Miktar = r.ReadDouble();
            f.Iskonto_1_UygulamaSekli = r.ReadInt32();
            f.Iskonto_1_YuzdeVeyaMiktar = r.ReadDouble();
            f.Iskonto_2_UygulamaSekli = r.ReadInt32();
            f.Iskonto_2_YuzdeVeyaMiktar = r.ReadDouble();
            f.Iskonto_3_UygulamaSekli = r.ReadInt32();
            f.Iskonto_3_YuzdeVeyaMiktar = r.ReadDouble();
            f.Iskonto_4_UygulamaSekli = r.ReadInt32();
            f.Iskonto_4_YuzdeVeyaMiktar = r.ReadDouble();
            f.Iskonto_5_UygulamaSekli = r.ReadInt32();
            f.Iskonto_5_YuzdeVeyaMiktar = r.ReadDouble();
            f.Iskonto_6_UygulamaSekli = r.ReadInt32();
            f.Iskonto_6_YuzdeVeyaMiktar = r.ReadDouble();
            f.Masraf_1_UygulamaSekli = r.ReadInt32();
            f.Masraf_1_YuzdeVeyaMiktar = r.ReadDouble();
            f.Masraf_2_UygulamaSekli = r.ReadInt32();
            f.Masraf_2_YuzdeVeyaMiktar = r.ReadDouble();
            f.Masraf_3_UygulamaSekli = r.ReadInt32();
            f.Masraf_3_YuzdeVeyaMiktar = r.ReadDouble();
            f.Masraf_4_UygulamaSekli = r.ReadInt32();
            f.Masraf_4_YuzdeVeyaMiktar = r.ReadDouble();
            return f;
        }
    }
}
