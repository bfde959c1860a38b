/*
 * Eighteen document kinds, numbered from DepoCikisFisi (0) through DepolarArasiNakliyeFisi (17) in
 * declaration order, so inserting or reordering a member shifts every later value.
 */
namespace Fenvelia.Mikro.Enumler
{
    public enum enum_Ckl_EvrakTip { DepoCikisFisi, CikisIrsaliyesi, DepoTransferFisi, GirisFaturasi, CikisFaturasi, StoklaraIthalatMasrafYansitmaDekontu, StokVirmanFisi, UretimFisi, IlaveEnflasyonMalyetFisi, StoklaraIlaveMaliyetYedirmeFisi, AntrepolardanMalMillilestirmeFisi, AntrepolarArasiTransferFisi, DepoGirisFisi, GirisIrsaliyesi, FasonGirisCikisFisi, DepolarArasiSatisFisi, StokGiderPusulasiFisi, DepolarArasiNakliyeFisi };
}
