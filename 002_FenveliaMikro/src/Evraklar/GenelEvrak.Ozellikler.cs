using System.Collections.Generic;
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Kurlar;

namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// A document as it is printed: the document itself, its customer, currency and rate, its
    /// lines grouped as the printer's settings ask (Satirlar), its total, the customer's balances
    /// before and after it, and the promotion targets' text. GenelEvrakSqlite.ConvertEvrak builds
    /// it; the print page fills the balances. GetDotMatrixText, which lays it out on the
    /// printer's template, belongs with the printer settings (Yazdirma) in its own file of this
    /// partial class.
    /// </summary>
    public partial class GenelEvrak
    {
        public Evrak evrak { get; set; }
        public Cari cari { get; set; }
        public int doviz_cinsi { get; set; }
        public Kur kur { get; set; }
        public enum_satir_gruplandirma_secenekleri gruplandirma { get; set; }
        public List<GenelEvrakSatiri> Satirlar { get; set; }
        /// <summary>
        /// The document's total in its own currency.
        /// </summary>
        public double yekun { get; set; }
        public double onceki_bakiye { get; set; }
        public double onceki_bakiye_anadoviz { get; set; }
        public double onceki_bakiye_grup_0 { get; set; }
        public double onceki_bakiye_grup_1 { get; set; }
        public double onceki_bakiye_grup_2 { get; set; }
        public double simdiki_bakiye { get; set; }
        public double simdiki_bakiye_anadoviz { get; set; }
        public double simdiki_bakiye_grup_0 { get; set; }
        public double simdiki_bakiye_grup_1 { get; set; }
        public double simdiki_bakiye_grup_2 { get; set; }
        public string PromosyonAciklama { get; set; }

        public GenelEvrak()
        {
            evrak = new Evrak();
            cari = new Cari();
            kur = new Kur();
            Satirlar = new List<GenelEvrakSatiri>();
            PromosyonAciklama = "";
        }
    }
}
