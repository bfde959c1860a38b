namespace Fenvelia.Mikro.Bankalar
{
    /// <summary>
    /// Options of the bank account choice (BankaSecimi).
    /// </summary>
    public class BankaSecimiSettings
    {
        public enum BankaSiralamaSekli { KodaGoreArtan, KodaGoreAzalan, IsmeGoreArtan, IsmeGoreAzalan }

        public string Tag { get; set; }
        public string BaslikOzel { get; set; }
        public bool MultiSelect { get; set; }
        public string SearchString { get; set; }
        public double GenislikYuzdesi { get; set; }
        public double YukseklikYuzdesi { get; set; }
        public bool bakiye_goster { get; set; }
        /// <summary>
        /// -1 lists the accounts of every company.
        /// </summary>
        public int firmano { get; set; }
        /// <summary>
        /// -1 lists every currency.
        /// </summary>
        public int dovizcinsi { get; set; }
        /// <summary>
        /// Comma separated codes; empty lists every account.
        /// </summary>
        public string listelenecek_banka_kodlari { get; set; }
        public string secili_banka_kodlari { get; set; }
        public BankaSiralamaSekli SiralamaSekli { get; set; }

        public BankaSecimiSettings()
        {
            Tag = "";
            BaslikOzel = "";
            SearchString = "";
            GenislikYuzdesi = 90;
            YukseklikYuzdesi = 90;
            firmano = -1;
            dovizcinsi = -1;
            listelenecek_banka_kodlari = "";
            secili_banka_kodlari = "";
            SiralamaSekli = BankaSiralamaSekli.KodaGoreArtan;
        }
    }
}
