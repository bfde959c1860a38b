/*
 * Line kinds from Paket through YuklemeKabul, numbered 0 to 21 in declaration order as the
 * trailing numbers show, with SatirBilgisi as a second name for Paket.
 */
namespace Fenvelia.Mikro.Enumler
{
    public enum enum_BdnHar_Tipi { Paket, //0
                                   SubeSiparis, //1
                                   OperasyonTamamlama, //2
                                   UretimTalep, //3
                                   Konsinye, //4
                                   SatinalmaTalep, //5
                                   KombineHammadde, //6
                                   MalzemePlanlama, //7
                                   RotaPlanlama, //8
                                   Siparis, //9
                                   ProformaSiparis, //10
                                   StokHareket, //11
                                   TuketimFisi, //12
                                   Teklif, //13
                                   IsEmriHareket, //14
                                   KombineUrun, //15
                                   Sayim, //16
                                   StokRezervasyon, //17
                                   IadeTalep, //18
                                   AlinanTeklif, //19
                                   UretimPlanMatrisi, //20
                                   YuklemeKabul, //21
                                   /// <summary>
                                   /// Because SatirBilgisi is 0, it equals
                                   /// default(enum_BdnHar_Tipi). A member added after it without a
                                   /// value would become 1 and alias SubeSiparis, so a new kind
                                   /// goes before it or needs an explicit 22.
                                   /// </summary>
                                   SatirBilgisi = Paket // the pages' name for the package-line sizes
    };
}
