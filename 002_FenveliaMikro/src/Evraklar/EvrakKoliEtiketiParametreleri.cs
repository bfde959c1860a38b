/*
 * Holds the parcel-label settings as plain get/set properties with no behaviour of their own: free
 * texts, a Bluetooth device name, a form name, a counter and, for the stock list on the label, one
 * group of settings per stock column (code, name, short name, foreign name, unit name, quantity).
 * The constructor gives every string an empty value, creates an empty stock list and sets the
 * counter to 1. Readers can therefore use these members without null checks, unless a caller later
 * assigns null.
 */
using System.Collections.Generic;
using Fenvelia.Mikro.Stoklar;

namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// Options of the parcel label printed for a document (Evrak.Parametreler.KoliEtiketi).
    /// </summary>
    public class EvrakKoliEtiketiParametreleri
    {
        public string BluetoothAygitIsmi { get; set; }
        public string Form { get; set; }
        public bool Goster { get; set; }
        public string Metin1 { get; set; }
        public string Metin2 { get; set; }
        public string Metin3 { get; set; }
        public string Metin4 { get; set; }
        public string Metin5 { get; set; }
        public bool OtomatikYazdir { get; set; }
        public int Sayac { get; set; }
        /// <summary>
        /// Created empty for each instance, so two parameter objects share a list only if one is
        /// assigned to the other.
        /// </summary>
        public List<Stok> Stoklar { get; set; }
        public bool StokListesiAktif { get; set; }
        public bool StokListesiAktifStokBirimAdi { get; set; }
        public bool StokListesiAktifStokIsmi { get; set; }
        public bool StokListesiAktifStokKisaIsmi { get; set; }
        public bool StokListesiAktifStokKodu { get; set; }
        public bool StokListesiAktifStokMiktar { get; set; }
        public bool StokListesiAktifStokYabanciIsmi { get; set; }
        public string StokListesiBaslangicMetniStokBirimAdi { get; set; }
        public string StokListesiBaslangicMetniStokIsmi { get; set; }
        public string StokListesiBaslangicMetniStokKisaIsmi { get; set; }
        public string StokListesiBaslangicMetniStokKodu { get; set; }
        public string StokListesiBaslangicMetniStokMiktar { get; set; }
        public string StokListesiBaslangicMetniStokYabanciIsmi { get; set; }
        /// <summary>
        /// None of the StokListesi int settings is set in the constructor, so they start at 0.
        /// Nothing here bounds them, so any limit or range check must be made where they are read.
        /// </summary>
        public int StokListesiDegiskenAlanKarakterSayisi { get; set; }
        public int StokListesiIlkDegerStokBirimAdi { get; set; }
        public int StokListesiIlkDegerStokIsmi { get; set; }
        public int StokListesiIlkDegerStokKisaIsmi { get; set; }
        public int StokListesiIlkDegerStokKodu { get; set; }
        public int StokListesiIlkDegerStokMiktar { get; set; }
        public int StokListesiIlkDegerStokYabanciIsmi { get; set; }
        public int StokListesiMaksimumKarakterStokBirimAdi { get; set; }
        public int StokListesiMaksimumKarakterStokIsmi { get; set; }
        public int StokListesiMaksimumKarakterStokKisaIsmi { get; set; }
        public int StokListesiMaksimumKarakterStokKodu { get; set; }
        public int StokListesiMaksimumKarakterStokMiktar { get; set; }
        /// <summary>
        /// Kept separate from StokListesiMaksimumKarakterStokMiktar so the decimal part of the
        /// quantity has its own limit; like the others it starts at 0.
        /// </summary>
        public int StokListesiMaksimumKarakterStokMiktarOndalikHane { get; set; }
        public int StokListesiMaksimumKarakterStokYabanciIsmi { get; set; }
        public int StokListesiMaksimumSatirSayisi { get; set; }
        public int StokListesiMesafeStokBirimAdi { get; set; }
        public int StokListesiMesafeStokIsmi { get; set; }
        public int StokListesiMesafeStokKisaIsmi { get; set; }
        public int StokListesiMesafeStokKodu { get; set; }
        public int StokListesiMesafeStokMiktar { get; set; }
        public int StokListesiMesafeStokYabanciIsmi { get; set; }

        public EvrakKoliEtiketiParametreleri()
        {
            BluetoothAygitIsmi = "";
            Form = "";
            Metin1 = "";
            Metin2 = "";
            Metin3 = "";
            Metin4 = "";
            Metin5 = "";
            Stoklar = new List<Stok>();
            StokListesiBaslangicMetniStokBirimAdi = "";
            StokListesiBaslangicMetniStokIsmi = "";
            StokListesiBaslangicMetniStokKisaIsmi = "";
            StokListesiBaslangicMetniStokKodu = "";
            StokListesiBaslangicMetniStokMiktar = "";
            StokListesiBaslangicMetniStokYabanciIsmi = "";
            // Sayac is the only numeric member given a start value other than 0. The bool flags,
            // such as Goster and OtomatikYazdir, stay false.
            Sayac = 1;
        }
    }
}
