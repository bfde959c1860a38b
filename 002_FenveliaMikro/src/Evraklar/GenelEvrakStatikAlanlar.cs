/*
 * Names the values a whole document can expose: date and series numbers, account, tax and contact
 * details, representative, currencies and rates, warehouses, project and cost centre, ten
 * description lines, payment and grand totals, six discounts, four expenses, ten taxes, four
 * quantity totals, shipping and invoice addresses, balances, e-document and waybill fields, due
 * date, linked orders and promotion text. Values are implicit except Iskonto2Toplami, which is
 * pinned at 67, so members run 0 to 65 and 67 to 196, and no member has 66.
 */
namespace Fenvelia.Mikro.Evraklar
{
    public enum GenelEvrakStatikAlanlar
    {
        /// <summary>
        /// EvrakTarihi is 0, so the trailing numbers from here through Iskonto6Adi run one above
        /// each value: CariKod is 7, Iskonto1Yuzdesi 65 and Iskonto6Adi 80.
        /// </summary>
        EvrakTarihi,                    // 1 EvrakTarihi
        Saat,                           // 2 Saat
        EvrakSeri,                      // 3 EvrakSeri
        EvrakSira,                      // 4 EvrakSira
        EvrakSeriSira,                  // 5 EvrakSeriSira
        BelgeNo,                        // 6 BelgeNo
        BelgeTarihi,                    // 7 BelgeTarihi
        /// <summary>
        /// The account fields, CariKod through CariWebAdresi, take 7 to 20.
        /// </summary>
        CariKod,                        // 8 CariKod
        CariUnvan1,                     // 9 CariUnvan1
        CariUnvan2,                    //10 CariUnvan2
        CariUnvanBirlesik,             // 11 CariUnvanBirlesik
        CariVDaireNo,                  // 12 CariVDaireNo
        CariVDaireAdi,                 // 13 CariVDaireAdi
        CariVergiKimlikNo,             // 14 CariVergiKimlikNo
        CariBolgeKodu,                 // 15 CariBolgeKodu
        CariCepTelefonu,               // 16 CariCepTelefonu
        CariEPosta,                    // 17 CariEPosta
        CariGrupKodu,                  // 18 CariGrupKodu
        /// <summary>
        /// This identifier contains the letter ö, which C# accepts in names, so code that refers to
        /// it must spell it that way rather than as the ASCII form in the trailing comment; its
        /// value is 18.
        /// </summary>
        CariSektörKodu,                // 19 CariSektorKodu
        CariSicilNo,                   // 20 CariSicilNo
        CariWebAdresi,                 // 21 CariWebAdresi
        TemsilciKodu,                  // 22 TemsilciKodu
        TemsilciAdi,                   // 23 TemsilciAdi
        TemsilciSoyAdi,                // 24 TemsilciSoyAdi
        TemsilciAdiSoyAdi,             // 25 TemsilciAdiSoyAdi
        DovizCinsiAdi,                 // 26 DovizCinsiAdi
        DovizCinsiSembol,              // 27 DovizCinsiSembol
        /// <summary>
        /// Kur is 27 here but 30 in GenelEvrakDinamikAlanlar, so same-named members of the two
        /// enums do not share values.
        /// </summary>
        Kur,                           // 28 Kur
        AlternatifDovizCinsiAdi,       // 29 AlternatifDovizCinsiAdi
        AlternatifDovizCinsiSembol,    // 30 AlternatifDovizCinsiSembol
        AlternatifDovizKuru,           // 31 AlternatifDovizKuru
        /// <summary>
        /// The warehouse number and name pairs for exit, entry and transport take 31 to 36.
        /// </summary>
        CikisDepoNo,                   // 32 CikisDepoNo
        CikisDepoAdi,                  // 33 CikisDepoAdi
        GirisDepoNo,                   // 34 GirisDepoNo
        GirisDepoAdi,                  // 35 GirisDepoAdi
        NakliyeDepoNo,                 // 36 NakliyeDepoNo
        NakliyeDepoAdi,                // 37 NakliyeDepoAdi
        ProjeKodu,                     // 38 ProjeKodu
        ProjeAdi,                      // 39 ProjeAdi
        SorumlulukMerkeziKodu,         // 40 SorumlulukMerkeziKodu
        SorumlulukMerkeziAdi,          // 41 SorumlulukMerkeziAdi
        /// <summary>
        /// Aciklama n is 40 + n, so Aciklama1 is 41 and Aciklama10 is 50.
        /// </summary>
        Aciklama1,                     // 42 Aciklama1
        Aciklama2,                     // 43 Aciklama2
        Aciklama3,                     // 44 Aciklama3
        Aciklama4,                     // 45 Aciklama4
        Aciklama5,                     // 46 Aciklama5
        Aciklama6,                     // 47 Aciklama6
        Aciklama7,                     // 48 Aciklama7
        Aciklama8,                     // 49 Aciklama8
        Aciklama9,                     // 50 Aciklama9
        Aciklama10,                    // 51 Aciklama10
        /// <summary>
        /// CekToplami is 51, and the totals and their percentages follow through ToplamVergiYuzdesi
        /// at 62.
        /// </summary>
        CekToplami,                    // 52 CekToplami    
        NakitToplami,                  // 53 NakitToplami
        CekSayisi,                     // 54 CekSayisi
        Yekun,                         // 55 Yekun
        YekunYaziIle,                  // 56 YekunYaziIle
        AraToplam,                     // 57 AraToplam
        ToplamIskontoTutari,           // 58 ToplamIskontoTutari
        ToplamIskontoYuzdesi,          // 59 ToplamIskontoYuzdesi
        ToplamMasrafTutari,            // 60 ToplamMasrafTutari
        ToplamMasrafYuzdesi,           // 61 ToplamMasrafYuzdesi
        ToplamVergiTutari,             // 62 ToplamVergiTutari
        ToplamVergiYuzdesi,            // 63 ToplamVergiYuzdesi
        /// <summary>
        /// Each discount has Toplami, Adi and Yuzdesi in that order; Iskonto1 takes 63 to 65, and
        /// the explicit 67 on the next block skips 66.
        /// </summary>
        Iskonto1Toplami,               // 64 Iskonto1Toplami
        Iskonto1Adi,                   // 65 Iskonto1Adi
        Iskonto1Yuzdesi,               // 66 Iskonto1Yuzdesi
        /// <summary>
        /// For n from 2 to 6, discount n starts at 67 + 3 × (n − 2), so Iskonto6Toplami is 79. A
        /// member inserted just above this line would take the free 66; a second one would also be
        /// 67 and become another name for Iskonto2Toplami.
        /// </summary>
        Iskonto2Toplami = 67,          // 68 Iskonto2Toplami
        Iskonto2Adi,                   // 69 Iskonto2Adi
        Iskonto2Yuzdesi,               // 70 Iskonto2Yuzdesi
        Iskonto3Toplami,               // 71 Iskonto3Toplami
        Iskonto3Adi,                   // 72 Iskonto3Adi
        Iskonto3Yuzdesi,               // 73 Iskonto3Yuzdesi
        Iskonto4Toplami,               // 74 Iskonto4Toplami
        Iskonto4Adi,                   // 75 Iskonto4Adi
        Iskonto4Yuzdesi,               // 76 Iskonto4Yuzdesi
        Iskonto5Toplami,               // 77 Iskonto5Toplami
        Iskonto5Adi,                   // 78 Iskonto5Adi
        Iskonto5Yuzdesi,               // 79 Iskonto5Yuzdesi
        Iskonto6Toplami,               // 80 Iskonto6Toplami
        Iskonto6Adi,                   // 81 Iskonto6Adi
        /// <summary>
        /// This value is 81, matching its trailing number; from here on, each trailing number
        /// equals the member's value.
        /// </summary>
        Iskonto6Yuzdesi,               // 81 Iskonto6Yuzdesi
        /// <summary>
        /// Each expense has Toplami, Adi and Yuzdesi, and expense n starts at 79 + 3n:
        /// Masraf1Toplami is 82 and Masraf4Toplami is 91.
        /// </summary>
        Masraf1Toplami,                // 82 Masraf1Toplami
        Masraf1Adi,                    // 83 Masraf1Adi
        Masraf1Yuzdesi,                // 84 Masraf1Yuzdesi
        Masraf2Toplami,                // 85 Masraf2Toplami
        Masraf2Adi,                    // 86 Masraf2Adi
        Masraf2Yuzdesi,                // 87 Masraf2Yuzdesi
        Masraf3Toplami,                // 88 Masraf3Toplami
        Masraf3Adi,                    // 89 Masraf3Adi
        Masraf3Yuzdesi,                // 90 Masraf3Yuzdesi
        Masraf4Toplami,                // 91 Masraf4Toplami
        Masraf4Adi,                    // 92 Masraf4Adi
        Masraf4Yuzdesi,                // 93 Masraf4Yuzdesi
        /// <summary>
        /// Each tax has four members (Toplami, Matrahi, Adi, Yuzdesi), and tax n starts at 90 + 4n:
        /// Vergi1Toplami is 94, Vergi10Toplami 130 and Vergi10Yuzdesi 133.
        /// </summary>
        Vergi1Toplami,                 // 94 Vergi1Toplami
        Vergi1Matrahi,                 // 95 Vergi1Matrahi
        Vergi1Adi,                     // 96 Vergi1Adi
        Vergi1Yuzdesi,                 // 97 Vergi1Yuzdesi
        Vergi2Toplami,                 // 98 Vergi2Toplami
        Vergi2Matrahi,                // 99 Vergi2Matrahi
        Vergi2Adi,                    // 100 Vergi2Adi
        Vergi2Yuzdesi,                // 101 Vergi2Yuzdesi
        Vergi3Toplami,                // 102 Vergi3Toplami
        Vergi3Matrahi,                // 103 Vergi3Matrahi
        Vergi3Adi,                    // 104 Vergi3Adi
        Vergi3Yuzdesi,                // 105 Vergi3Yuzdesi
        Vergi4Toplami,                // 106 Vergi4Toplami
        Vergi4Matrahi,                // 107 Vergi4Matrahi
        Vergi4Adi,                    // 108 Vergi4Adi
        Vergi4Yuzdesi,                // 109 Vergi4Yuzdesi
        Vergi5Toplami,                // 110 Vergi5Toplami
        Vergi5Matrahi,                // 111 Vergi5Matrahi
        Vergi5Adi,                    // 112 Vergi5Adi
        Vergi5Yuzdesi,                // 113 Vergi5Yuzdesi
        Vergi6Toplami,                // 114 Vergi6Toplami
        Vergi6Matrahi,                // 115 Vergi6Matrahi
        Vergi6Adi,                    // 116 Vergi6Adi
        Vergi6Yuzdesi,                // 117 Vergi6Yuzdesi
        Vergi7Toplami,                // 118 Vergi7Toplami
        Vergi7Matrahi,                // 119 Vergi7Matrahi
        Vergi7Adi,                    // 120 Vergi7Adi
        Vergi7Yuzdesi,                // 121 Vergi7Yuzdesi
        Vergi8Toplami,                // 122 Vergi8Toplami
        Vergi8Matrahi,                // 123 Vergi8Matrahi
        Vergi8Adi,                    // 124 Vergi8Adi
        Vergi8Yuzdesi,                // 125 Vergi8Yuzdesi
        Vergi9Toplami,                // 126 Vergi9Toplami
        Vergi9Matrahi,                // 127 Vergi9Matrahi
        Vergi9Adi,                    // 128 Vergi9Adi
        Vergi9Yuzdesi,                // 129 Vergi9Yuzdesi
        Vergi10Toplami,               // 130 Vergi10Toplami
        Vergi10Matrahi,               // 131 Vergi10Matrahi
        Vergi10Adi,                   // 132 Vergi10Adi
        Vergi10Yuzdesi,               // 133 Vergi10Yuzdesi
        /// <summary>
        /// The quantity total for unit n is 133 + n, so these run 134 to 137.
        /// </summary>
        Miktar1Toplami,               // 134 Miktar1Toplami
        Miktar2Toplami,               // 135 Miktar2Toplami
        Miktar3Toplami,               // 136 Miktar3Toplami
        Miktar4Toplami,               // 137 Miktar4Toplami
        /// <summary>
        /// Eleven shipping address fields take 138 to 148, and the invoice address repeats them in
        /// the same order at 149 to 159. Each invoice field is therefore its shipping counterpart
        /// plus 11, e.g. SevkAdresiIl is 143 and FaturaAdresiIl is 154.
        /// </summary>
        SevkAdresiSokak,              // 138 SevkAdresiSokak
        SevkAdresiCadde,               // 139 SevkAdresiCadde
        SevkAdresiSokakCadde,        // 140 SevkAdresiSokakCadde
        SevkAdresiPostaKodu,         // 141 SevkAdresiPostaKodu
        SevkAdresiIlce,              // 142 SevkAdresiIlce
        SevkAdresiIl,                // 143 SevkAdresiIl
        SevkAdresiPostaKoduIlceIl,   // 144 SevkAdresiPostaKoduIlceIl
        SevkAdresiIlceIl,            // 145 SevkAdresiIlceIl
        SevkAdresiUlke,              // 146 SevkAdresiUlke
        SevkAdresiTelefon1,          // 147 SevkAdresiTelefon1
        SevkAdresiTelefon2,          // 148 SevkAdresiTelefon2
        FaturaAdresiSokak,           // 149 FaturaAdresiSokak
        FaturaAdresiCadde,            // 150 FaturaAdresiCadde
        FaturaAdresiSokakCadde,      // 151 FaturaAdresiSokakCadde
        FaturaAdresiPostaKodu,       // 152 FaturaAdresiPostaKodu
        FaturaAdresiIlce,            // 153 FaturaAdresiIlce
        FaturaAdresiIl,              // 154 FaturaAdresiIl
        FaturaAdresiPostaKoduIlceIl, // 155 FaturaAdresiPostaKoduIlceIl
        FaturaAdresiIlceIl,          // 156 FaturaAdresiIlceIl
        FaturaAdresiUlke,            // 157 FaturaAdresiUlke
        FaturaAdresiTelefon1,        // 158 FaturaAdresiTelefon1    
        FaturaAdresiTelefon2,        // 159 FaturaAdresiTelefon2
        ToplamVergiMatrahi,          // 160 ToplamVergiMatrahi
        /// <summary>
        /// Balances run 161 to 171: OncekiBakiye and SimdikiBakiye, then the AnaDoviz pair and the
        /// group 0, 1 and 2 pairs, each with Onceki before Simdiki.
        /// </summary>
        OncekiBakiye,                // 161 OncekiBakiye
        SimdikiBakiye,                // 162 SimdikiBakiye
        Miktar2BagimsizBirimToplami, // 163 Miktar2BagimsizBirimToplami
        OncekiBakiye_AnaDoviz,       // 164 OncekiBakiye/AnaDoviz
        SimdikiBakiye_AnaDoviz,      // 165 SimdikiBakiye/AnaDoviz
        OncekiBakiye_Grup_0,         // 166 OncekiBakiye/Grup/0
        SimdikiBakiye_Grup_0,        // 167 SimdikiBakiye
        OncekiBakiye_Grup_1,         // 168 OncekiBakiye/Grup/1
        SimdikiBakiye_Grup_1,        // 169 SimdikiBakiye/Grup/1
        OncekiBakiye_Grup_2,         // 170 OncekiBakiye/Grup/2
        SimdikiBakiye_Grup_2,        // 171 SimdikiBakiye/Grup/2
    
        /// <summary>
        /// ETTN is 172; the remaining members carry no trailing numbers and continue one by one to
        /// ToplamGruplanmamisSatirSayisi at 196.
        /// </summary>
        ETTN,
        /// <summary>
        /// EIrsaliyeTipi (173) through EIrsaliyeTeslimTarihi (192) form one run, with
        /// EEvrakSeriSira at 175 among them.
        /// </summary>
        EIrsaliyeTipi,
        EIrsaliyeSenaryo,
        EEvrakSeriSira,
        EIrsaliyeSofor1,
        EIrsaliyeSofor2,
        EIrsaliyeTasiyiciFirma,
        EIrsaliyeBayiFirma,
        EIrsaliyeToptanciFirma,
        EIrsaliyeAracPlaka,
        EIrsaliyeDorse1Plaka,
        EIrsaliyeDorse2Plaka,
        EIrsaliyeKargoNo,
        EIrsaliyeAsamaNo,
        EIrsaliyeTasimaYontemi,
        EIrsaliyeAracTipi,
        EIrsaliyeGuzergahKodu,
        EIrsaliyeDetayBilgi,
        EIrsaliyeBaslamaZamani,
        EIrsaliyeBitisZamani,
        EIrsaliyeTeslimTarihi,
        /// <summary>
        /// Vade is 193 here and 105 in GenelEvrakDinamikAlanlar, and Yekun is 54 here and 91 there,
        /// so a number taken from one enum and cast to the other names a different field.
        /// </summary>
        Vade,
        BagliSiparisler,
        PromosyonMesaji,
        /// <summary>
        /// The trailing comma after this member is legal C#; a member appended after it without a
        /// value would take 197.
        /// </summary>
        ToplamGruplanmamisSatirSayisi,
    }
}
