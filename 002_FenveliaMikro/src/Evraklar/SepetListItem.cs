using Fenvelia.Mikro.CariHesapHareket;
using Fenvelia.Mikro.DepolarArasiSiparisler;
using Fenvelia.Mikro.IadeTalepleri;
using Fenvelia.Mikro.SatinalmaTalepleri;
using Fenvelia.Mikro.Siparis;
using Fenvelia.Mikro.StokHareket;
using Fenvelia.Mikro.Stoklar;

namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// One line of a document's basket. Type tells which of the line fields holds the line; the
    /// others stay null. IlgiliStok is the stock the line was added with (its adding details);
    /// after a document is read back from bytes it is null and IlgiliStokBulundu false, and the
    /// basket cell looks the stock up by code.
    /// </summary>
    public class SepetListItem
    {
        public enum_SepetListItemType Type { get; set; }
        /// <summary>
        /// Position of the line in the document's basket, as DeleteSatir and
        /// GetStokEklemeBilgileri count it.
        /// </summary>
        public int ListePozisyonu { get; set; }
        public SIPARISLER Siparis { get; set; }
        public STOK_HAREKETLERI StokHareketi { get; set; }
        public CARI_HESAP_HAREKETLERI CariHesapHareketi { get; set; }
        public DEPOLAR_ARASI_SIPARISLER DepolarArasiSiparis { get; set; }
        public SAYIM_SONUCLARI SayimSonuclariHareketi { get; set; }
        public ETIKET_BASIM_HAREKETLERI EtiketBasHareketi { get; set; }
        public SATINALMA_TALEPLERI SatinalmaTalepHareketleri { get; set; }
        public IADE_TALEPLERI IadeTalepHareketleri { get; set; }
        public MUHUR_PALETLERI MuhurPaletHareketi { get; set; }
        public Stok IlgiliStok { get; set; }
        public bool IlgiliStokBulundu { get; set; }

        /// <summary>
        /// The code the line is about: the stock code, the cash box/bank or service code, or the
        /// pallet number.
        /// </summary>
        public string Kodu
        {
            get
            {
                switch (Type)
                {
                    case enum_SepetListItemType.Siparis: return Siparis.sip_stok_kod;
                    case enum_SepetListItemType.StokHareketi: return StokHareketi.sth_stok_kod;
                    case enum_SepetListItemType.CariHesapHareketi: return CariHesapHareketi.cha_kasa_hizkod;
                    case enum_SepetListItemType.DepolarArasiSiparisler: return DepolarArasiSiparis.ssip_stok_kod;
                    case enum_SepetListItemType.SayimSonuclari: return SayimSonuclariHareketi.sym_Stokkodu;
                    case enum_SepetListItemType.EtiketBas: return EtiketBasHareketi.Etkb_StokKodu;
                    case enum_SepetListItemType.SatinalmaTalebi: return SatinalmaTalepHareketleri.stl_Stok_kodu;
                    case enum_SepetListItemType.iadeTalebi: return IadeTalepHareketleri.itlp_stok_kodu;
                    case enum_SepetListItemType.Palet: return MuhurPaletHareketi.palet_no;
                    default: return "";
                }
            }
        }
    }
}
