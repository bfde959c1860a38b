namespace Fenvelia.Mikro.Enumler
{
    /// <summary>
    /// ozel_deger is 0. Each unit number n from 1 to 4 then holds five fields in the order agirlik,
    /// en, boy, yukseklik, dara.
    /// </summary>
    public enum enum_formul_miktar_varsayilanlar { ozel_deger=0, 
                                          sto_birim1_agirlik=1,              //STOKLAR  tablosundan sto_birim1_agirlik
                                          sto_birim1_en=2,                   //STOKLAR  tablosundan sto_birim1_en
                                          sto_birim1_boy=3,                  //STOKLAR  tablosundan sto_birim1_boy
                                          sto_birim1_yukseklik=4,            //STOKLAR  tablosundan sto_birim1_yukseklik
                                          /// <summary>
                                          /// Value = (n-1)*5 + field position from 1 to 5. For
                                          /// example, sto_birim3_boy = (3-1)*5 + 3 = 13.
                                          /// </summary>
                                          sto_birim1_dara=5,                 //STOKLAR  tablosundan sto_birim1_dara 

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
                                          /// The block ends at 20, which is sto_birim4_dara. A
                                          /// fifth unit would follow the same formula as 21 to 25.
                                          /// </summary>
                                          sto_birim4_dara=20, 
                           
    };
}
