/*
 * Names the values a single document line can expose: line kind, account codes and names, size and
 * colour, stock groupings, location and lot, descriptions, currency and rate, quantities, amounts,
 * cost-centre and project fields, discounts, expenses, taxes, per-unit and sales-unit prices,
 * totals, barcodes and line numbering. Values are implicit except ProjeKodu, which is pinned at
 * 42, so members run 0 to 40 and 42 to 110, and no member has 41.
 */
namespace Fenvelia.Mikro.Evraklar
{
    public enum GenelEvrakDinamikAlanlar
    {
        /// <summary>
        /// SatirCinsi is 0, so the trailing numbers from here through DovizCinsiAdi run one above
        /// each value: HesapKodu is 2 and DovizCinsiAdi is 28.
        /// </summary>
        SatirCinsi,            //  1 SatirCinsi
        SatirCinsiKisa,        //  2 SatirCinsiKisa
        HesapKodu,             //  3 HesapKodu
        HesapAdi,              //  4 HesapAdi
        HesapYabanciAdi,       //  5 HesapYabanciAdi
        HesapKisaAdi,          //  6 HesapKisaAdi
        BedenKodu,             //  7 BedenKodu
        BedenAdi,              //  8 BedenAdi
        RenkKodu,              //  9 RenkKodu
        RenkAdi,               // 10 RenkAdi
        AltGrupKodu,           // 11 AltGrupKodu
        AltGrupAdi,            // 12 AltGrupAdi
        AnaGrupKodu,           // 13 AnaGrupKodu
        AnaGrupAdi,            // 14 AnaGrupAdi
        SektorKodu,            // 15 SektorKodu
        SektorAdi,             // 16 SektorAdi
        MarkaKodu,             // 17 MarkaKodu
        MarkaAdi,              // 18 MarkaAdi
        ModelKodu,             // 19 ModelKodu
        ModelAdi,              // 20 ModelAdi
        UreticiKodu,           // 21 UreticiKodu
        UreticiAdi,            // 22 UreticiAdi
        ReyonKodu,             // 23 ReyonKodu
        ReyonAdi,              // 24 ReyonAdi
        YerKodu,               // 25 YerKodu
        PartiKodu,             // 26 PartiKodu
        SatirAciklama,         // 27 SatirAciklama
        SatirAciklama2,        // 28 SatirAciklama2
        DovizCinsiAdi,         // 29 DovizCinsi
        /// <summary>
        /// This member takes 29, which moves Kur to 30; from Kur onward, each trailing number
        /// equals the member's value.
        /// </summary>
        DovizCinsiSembol,
        Kur,                   // 30 Kur
        BirimFiyatBrut,        // 31 BirimFiyatBrut
        Miktar,                // 32 Miktar
        Miktar2,               // 33 Miktar2
        Tutar,                 // 34 Tutar
        CariSorumlulukMerkeziAdi, // 35 CariSorumlulukMerkeziAdi
        CariSorumlulukMerkeziKodu, // 36 CariSorumlulukMerkeziKodu
        StokSorumlulukMerkeziAdi, // 37 StokSorumlulukMerkeziAdi
        StokSorumlulukMerkeziKodu, // 38 StokSorumlulukMerkeziKodu 
        KarsiSorumlulukMerkeziAdi, // 39 KarsiSorumlulukMerkeziAdi
        KarsiSorumlulukMerkeziKodu, // 40 KarsiSorumlulukMerkeziKodu
        /// <summary>
        /// Because 42 is pinned, one member inserted after KarsiSorumlulukMerkeziKodu (40) would
        /// take the free 41 and shift nothing; a second inserted member would also be 42 and become
        /// another name for ProjeKodu.
        /// </summary>
        ProjeKodu = 42,             // 42 ProjeKodu
        ProjeAdi,                   // 43 ProjeAdi
        /// <summary>
        /// The amount for discount n is 43 + n (Iskonto1Tutari 44, Iskonto6Tutari 49), and the
        /// amount for expense n follows at 49 + n.
        /// </summary>
        Iskonto1Tutari,             // 44 Iskonto1Tutari
        Iskonto2Tutari,             // 45 Iskonto2Tutari
        Iskonto3Tutari,             // 46 Iskonto3Tutari
        Iskonto4Tutari,             // 47 Iskonto4Tutari
        Iskonto5Tutari,             // 48 Iskonto5Tutari
        Iskonto6Tutari,             // 49 Iskonto6Tutari
        Masraf1Tutari,              // 50 Masraf1Tutari
        Masraf2Tutari,              // 51 Masraf2Tutari
        Masraf3Tutari,              // 52 Masraf3Tutari
        Masraf4Tutari,              // 53 Masraf4Tutari
        VergiTutari,                // 54 VergiTutari
        MasrafVergiTutari,          // 55 MasrafVergiTutari
        OtvVergi,            // 56 OtvVergi
        OivVergi,            // 57 OivVergi
        /// <summary>
        /// Units 1 to 4 each have the same five members (Adi, FiyatBrut, FiyatNet,
        /// FiyatNetKdvDahil, Miktar), so unit n's block starts at 58 + 5 × (n − 1): Birim3Adi is 68
        /// and Birim3Miktar is 72.
        /// </summary>
        Birim1Adi,            // 58 Birim1Adi
        Birim1FiyatBrut,             // 59 Birim1FiyatBrut
        Birim1FiyatNet,              // 60 Birim1FiyatNet
        Birim1FiyatNetKdvDahil,     // 61 Birim1FiyatNetKdvDahil
        Birim1Miktar,               // 62 Birim1Miktar
        Birim2Adi,                  // 63 Birim2Adi
        Birim2FiyatBrut,            // 64 Birim2FiyatBrut
        Birim2FiyatNet,             // 65 Birim2FiyatNet
        Birim2FiyatNetKdvDahil,     // 66 Birim2FiyatNetKdvDahil
        Birim2Miktar,               // 67 Birim2Miktar    
        Birim3Adi,                  // 68 Birim3Adi
        Birim3FiyatBrut,            // 69 Birim3FiyatBrut
        Birim3FiyatNet,             // 70 Birim3FiyatNet
        Birim3FiyatNetKdvDahil,     // 71 Birim3FiyatNetKdvDahil
        Birim3Miktar,               // 72 Birim3Miktar
        Birim4Adi,                  // 73 Birim4Adi
        Birim4FiyatBrut,            // 74 Birim4FiyatBrut
        Birim4FiyatNet,             // 75 Birim4FiyatNet
        Birim4FiyatNetKdvDahil,     // 76 Birim4FiyatNetKdvDahil
        Birim4Miktar,               // 77 Birim4Miktar
        /// <summary>
        /// The sales unit repeats that five-member block straight after unit 4, at 78 to 82.
        /// </summary>
        SatisBirimiAdi,             // 78 SatisBirimiAdi
        SatisBirimiFiyatBrut,       // 79 SatisBirimiFiyatBrut
        SatisBirimiFiyatNet,        // 80 SatisBirimiFiyatNet
        SatisBirimiFiyatNetKdvDahil,// 81 SatisBirimiFiyatNetKdvDahil
        SatisBirimiMiktar,          // 82 SatisBirimiMiktar
        ToplamFiyatBrut,            // 83 ToplamFiyatBrut
        ToplamFiyatNet,             // 84 ToplamFiyatNet
        ToplamIskontoTutari,        // 85 ToplamIskontoTutari
        ToplamIskontoYuzdesi,       // 86 ToplamIskontoYuzdesi
        ToplamMasrafTutari,         // 87 ToplamMasrafTutari
        ToplamMasrafYuzdesi,        // 88 ToplamMasrafYuzdesi
        ToplamVergiTutari,          // 89 ToplamVergiTutari
        ToplamVergiYuzdesi,         // 90 ToplamVergiYuzdesi
        /// <summary>
        /// Yekun is 91 here, while GenelEvrakStatikAlanlar has Yekun at 54, so casting this value
        /// to that enum gives its Masraf4Toplami instead.
        /// </summary>
        Yekun,                      // 91 Yekun
        /// <summary>
        /// The percentage for discount n is 91 + n, so Iskonto1Yuzdesi is 92, well apart from its
        /// amount at 44.
        /// </summary>
        Iskonto1Yuzdesi,            // 92 Iskonto1Yuzdesi
        Iskonto2Yuzdesi,            // 93 Iskonto2Yuzdesi
        Iskonto3Yuzdesi,            // 94 Iskonto3Yuzdesi
        Iskonto4Yuzdesi,            // 95 Iskonto4Yuzdesi
        Iskonto5Yuzdesi,            // 96 Iskonto5Yuzdesi
        Iskonto6Yuzdesi,            // 97 Iskonto6Yuzdesi
        VergiAdi,                   // 98 VergiAdi
        ToplamVergiYuzdesiKarttan,  // 99 ToplamVergiYuzdesiKarttan
        /// <summary>
        /// The barcode for unit n is 99 + n, and BarkodSatisBirimi follows at 104.
        /// </summary>
        BarkodBirim1,               // 100 BarkodBirim1
        BarkodBirim2,               // 101 BarkodBirim2
        BarkodBirim3,               // 102 BarkodBirim3
        BarkodBirim4,               // 103 BarkodBirim4
        BarkodSatisBirimi,          // 104 BarkodSatisBirimi
        Vade,                       // 105 Vade
        ToplamFiyatNetKdvDahil,      // 106 ToplamFiyatNetKdvDahil
        SatirNo,                     //107 SatirNo
        RenkBedenBilgisi,           //108 RenkBedenBilgisi
        StokMultiKod,                   // 109 StkMultiKod
        /// <summary>
        /// This is the last value, 110; a member appended after it without a value would take 111.
        /// </summary>
        GruplanmisSatirSayisi       //110 GruplanmisSatirSayisi
    };
}
