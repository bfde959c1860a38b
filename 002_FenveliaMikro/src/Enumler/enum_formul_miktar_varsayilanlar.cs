/*
 * Names where a quantity formula takes its default figure: ozel_deger (0), or one of twenty
 * STOKLAR unit columns numbered 1 to 20. Two further name sets alias every one of these values, so
 * the enum has 21 distinct values under 63 names.
 */
namespace Fenvelia.Mikro.Enumler
{
    /// <summary>
    /// Values are explicit, in blocks of five per unit: value = 5 × (unit − 1) + position, where
    /// position runs 1 agirlik, 2 en, 3 boy, 4 yukseklik, 5 dara; for example, sto_birim3_boy is 5
    /// × 2 + 3 = 13.
    /// </summary>
    public enum enum_formul_miktar_varsayilanlar { ozel_deger=0, 
                                          sto_birim1_agirlik=1,              //STOKLAR  tablosundan sto_birim1_agirlik
                                          sto_birim1_en=2,                   //STOKLAR  tablosundan sto_birim1_en
                                          sto_birim1_boy=3,                  //STOKLAR  tablosundan sto_birim1_boy
                                          sto_birim1_yukseklik=4,            //STOKLAR  tablosundan sto_birim1_yukseklik
                                          sto_birim1_dara=5,                 //STOKLAR  tablosundan sto_birim1_dara 

                                          /// <summary>
                                          /// Unit 2 block, values 6 to 10.
                                          /// </summary>
                                          sto_birim2_agirlik =6,             // STOKLAR  tablosundan sto_birim2_agirlik
                                          sto_birim2_en=7,                   // STOKLAR  tablosundan sto_birim2_en
                                          sto_birim2_boy=8,                  // STOKLAR  tablosundan sto_birim2_boy
                                          sto_birim2_yukseklik=9,            // STOKLAR  tablosundan sto_birim2_yukseklik
                                          sto_birim2_dara=10,                // STOKLAR  tablosundan sto_birim2_dara 

                                          sto_birim3_agirlik = 11,           // STOKLAR  tablosundan sto_birim3_agirlik
                                          sto_birim3_en=12,                  // STOKLAR  tablosundan sto_birim3_en
                                          sto_birim3_boy=13,                 // STOKLAR  tablosundan sto_birim3_boy
                                          sto_birim3_yukseklik=14,           // STOKLAR  tablosundan sto_birim3_yukseklik
                                          sto_birim3_dara=15,                // STOKLAR  tablosundan sto_birim3_dara 

                                          sto_birim4_agirlik = 16,           // STOKLAR  tablosundan sto_birim4_agirlik
                                          sto_birim4_en=17,                  // STOKLAR  tablosundan sto_birim4_en
                                          sto_birim4_boy=18,                 // STOKLAR  tablosundan sto_birim4_boy
                                          sto_birim4_yukseklik=19,           // STOKLAR  tablosundan sto_birim4_yukseklik
                                          /// <summary>
                                          /// sto_birim4_dara is 20, the highest value, so any
                                          /// larger number cast to this enum names no member and
                                          /// Enum.IsDefined returns false for it.
                                          /// </summary>
                                          sto_birim4_dara=20,
        // The two sets of names the quantity-formula pages use.
        Ozel_Deger = ozel_deger, _______ÖZEL_DEĞER = ozel_deger,
        /// <summary>
        /// Each unit line gives two aliases per column, a BirimN_ name and an upper-case ordinal
        /// name, both equal to the sto_ member; e.g. Birim1_En and _BIRINCI_BIRIM_EN are both 2.
        /// </summary>
        Birim1_Agirlik = sto_birim1_agirlik, _BIRINCI_BIRIM_AGIRLIK = sto_birim1_agirlik, Birim1_En = sto_birim1_en, _BIRINCI_BIRIM_EN = sto_birim1_en, Birim1_Boy = sto_birim1_boy, _BIRINCI_BIRIM_BOY = sto_birim1_boy, Birim1_Yukseklik = sto_birim1_yukseklik, _BIRINCI_BIRIM_YUKSEKLIK = sto_birim1_yukseklik, Birim1_Dara = sto_birim1_dara, _BIRINCI_BIRIM_DARA = sto_birim1_dara,
        /// <summary>
        /// Unit 2 aliases, values 6 to 10; _IKINCI_BIRIM_DARA is 10.
        /// </summary>
        Birim2_Agirlik = sto_birim2_agirlik, _IKINCI_BIRIM_AGIRLIK = sto_birim2_agirlik, Birim2_En = sto_birim2_en, _IKINCI_BIRIM_EN = sto_birim2_en, Birim2_Boy = sto_birim2_boy, _IKINCI_BIRIM_BOY = sto_birim2_boy, Birim2_Yukseklik = sto_birim2_yukseklik, _IKINCI_BIRIM_YUKSEKLIK = sto_birim2_yukseklik, Birim2_Dara = sto_birim2_dara, _IKINCI_BIRIM_DARA = sto_birim2_dara,
        /// <summary>
        /// Unit 3 aliases, values 11 to 15.
        /// </summary>
        Birim3_Agirlik = sto_birim3_agirlik, _UCUNCU_BIRIM_AGIRLIK = sto_birim3_agirlik, Birim3_En = sto_birim3_en, _UCUNCU_BIRIM_EN = sto_birim3_en, Birim3_Boy = sto_birim3_boy, _UCUNCU_BIRIM_BOY = sto_birim3_boy, Birim3_Yukseklik = sto_birim3_yukseklik, _UCUNCU_BIRIM_YUKSEKLIK = sto_birim3_yukseklik, Birim3_Dara = sto_birim3_dara, _UCUNCU_BIRIM_DARA = sto_birim3_dara,
        /// <summary>
        /// Unit 4 aliases, values 16 to 20. With three names on each value, Enum.ToString on such a
        /// value may return any one of them, and a switch may list only one name per value.
        /// </summary>
        Birim4_Agirlik = sto_birim4_agirlik, _DORDUNCU_BIRIM_AGIRLIK = sto_birim4_agirlik, Birim4_En = sto_birim4_en, _DORDUNCU_BIRIM_EN = sto_birim4_en, Birim4_Boy = sto_birim4_boy, _DORDUNCU_BIRIM_BOY = sto_birim4_boy, Birim4_Yukseklik = sto_birim4_yukseklik, _DORDUNCU_BIRIM_YUKSEKLIK = sto_birim4_yukseklik, Birim4_Dara = sto_birim4_dara, _DORDUNCU_BIRIM_DARA = sto_birim4_dara,
                           
    };
}
