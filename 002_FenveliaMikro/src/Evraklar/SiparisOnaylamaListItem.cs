/*
 * Carries one row of the approval list as filled from the service's answer, with no behaviour of
 * its own. The constructor sets every string property to empty, so a row missing those values
 * shows blanks rather than null. The numbers stay at zero and the date at DateTime.MinValue when
 * they are not filled.
 */
using System;

namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// One order awaiting approval, as the company's service lists it: the document, its
    /// representative and customer, its totals and the customer's credit position.
    /// </summary>
    public class SiparisOnaylamaListItem
    {
        public string evrak_seri { get; set; }
        /// <summary>
        /// The number is an int here, while the approve and refuse tasks take EvrakSira as a
        /// string, so a caller must convert it before passing it on.
        /// </summary>
        public int evrak_sira { get; set; }
        public DateTime siparis_tarihi { get; set; }
        public string temsilci_kodu { get; set; }
        public string temsilci_adi { get; set; }
        public string temsilci_soyadi { get; set; }
        public string cari_kodu { get; set; }
        public string cari_unvan { get; set; }
        public string teslim_turu { get; set; }
        public int satir_sayisi { get; set; }
        public double ara_toplam { get; set; }
        public double iskonto { get; set; }
        public double masraf { get; set; }
        public double vergi { get; set; }
        public double maliyet { get; set; }
        public double cari_bakiyesi { get; set; }
        public double toplam_teminat_tutari { get; set; }
        public double toplam_risk_tutari { get; set; }
        public double kalan_kredisi { get; set; }

        public SiparisOnaylamaListItem()
        {
            evrak_seri = "";
            temsilci_kodu = "";
            temsilci_adi = "";
            temsilci_soyadi = "";
            cari_kodu = "";
            cari_unvan = "";
            teslim_turu = "";
        }
    }
}
