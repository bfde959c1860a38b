using System;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Kurlar;

namespace Fenvelia.Mikro.Tahsilatlar
{
    /// <summary>
    /// One payment entered on a collection or payment document: how it is paid, the amount and
    /// due date, the cash box or bank it goes to and, for cheques and bills, the paper's details.
    /// </summary>
    public class Tahsilat
    {
        public enum_tahsilat_cinsi cinsi { get; set; }
        public double tutar { get; set; }
        public DateTime vadesi { get; set; }
        public string aciklama { get; set; }
        public int evrak_dovizcinsi { get; set; }
        public string kasa_banka_kodu { get; set; }
        public int kasabanka_dovizcinsi { get; set; }
        public Kur kasabanka_dovizcinsi_kur { get; set; }
        public string sck_no { get; set; }
        public string sck_bankano { get; set; }
        public string sck_banka_adres1 { get; set; }
        public string sck_sube_adres2 { get; set; }
        public string sck_hesapno_sehir { get; set; }
        public string sck_vdaire_no { get; set; }
        public string Sck_TCMB_Banka_kodu { get; set; }
        public string Sck_TCMB_Sube_kodu { get; set; }
        public string Sck_TCMB_il_kodu { get; set; }

        public Tahsilat()
        {
            vadesi = DateTime.Now;
            aciklama = "";
            kasa_banka_kodu = "";
            kasabanka_dovizcinsi_kur = new Kur();
            sck_no = "";
            sck_bankano = "";
            sck_banka_adres1 = "";
            sck_sube_adres2 = "";
            sck_hesapno_sehir = "";
            sck_vdaire_no = "";
            Sck_TCMB_Banka_kodu = "";
            Sck_TCMB_Sube_kodu = "";
            Sck_TCMB_il_kodu = "";
        }
    }
}
