/*
 * Holds one STOK_BEDEN_TANIMLARI record: a code, a name and 40 separately named kirilim slots.
 * GetKirilim and SetKirilim map a 1-based position to the matching bdn_kirilim_N property, so
 * callers can loop over positions instead of naming each property. Both switches must stay in step
 * with the property list, the constructor and KirilimSayisi.
 */
namespace Fenvelia.Mikro.Stoklar.StokBedenTanimlari
{
    /// <summary>
    /// STOK_BEDEN_TANIMLARI - 40 kirilimli tanim; bdn_kirilim_1..40 kirilim adlari
    /// </summary>
    public class STOK_BEDEN_TANIMLARI
    {
        /// <summary>
        /// Upper bound of the positions that GetKirilim and SetKirilim accept, so a loop from 1 to
        /// KirilimSayisi visits every slot once. Changing this value alone adds no properties and
        /// no switch cases.
        /// </summary>
        public const int KirilimSayisi = 40;

        /// <summary>
        /// Key of the definition. The constructor sets it to "", not null.
        /// </summary>
        public string bdn_kodu { get; set; }
        public string bdn_ismi { get; set; }
        /// <summary>
        /// bdn_kirilim_1 through bdn_kirilim_40 hold the slot names in position order, and slot N
        /// is the value GetKirilim(N) returns.
        /// </summary>
        public string bdn_kirilim_1 { get; set; }
        public string bdn_kirilim_2 { get; set; }
        public string bdn_kirilim_3 { get; set; }
        public string bdn_kirilim_4 { get; set; }
        public string bdn_kirilim_5 { get; set; }
        public string bdn_kirilim_6 { get; set; }
        public string bdn_kirilim_7 { get; set; }
        public string bdn_kirilim_8 { get; set; }
        public string bdn_kirilim_9 { get; set; }
        public string bdn_kirilim_10 { get; set; }
        public string bdn_kirilim_11 { get; set; }
        public string bdn_kirilim_12 { get; set; }
        public string bdn_kirilim_13 { get; set; }
        public string bdn_kirilim_14 { get; set; }
        public string bdn_kirilim_15 { get; set; }
        public string bdn_kirilim_16 { get; set; }
        public string bdn_kirilim_17 { get; set; }
        public string bdn_kirilim_18 { get; set; }
        public string bdn_kirilim_19 { get; set; }
        public string bdn_kirilim_20 { get; set; }
        public string bdn_kirilim_21 { get; set; }
        public string bdn_kirilim_22 { get; set; }
        public string bdn_kirilim_23 { get; set; }
        public string bdn_kirilim_24 { get; set; }
        public string bdn_kirilim_25 { get; set; }
        public string bdn_kirilim_26 { get; set; }
        public string bdn_kirilim_27 { get; set; }
        public string bdn_kirilim_28 { get; set; }
        public string bdn_kirilim_29 { get; set; }
        public string bdn_kirilim_30 { get; set; }
        public string bdn_kirilim_31 { get; set; }
        public string bdn_kirilim_32 { get; set; }
        public string bdn_kirilim_33 { get; set; }
        public string bdn_kirilim_34 { get; set; }
        public string bdn_kirilim_35 { get; set; }
        public string bdn_kirilim_36 { get; set; }
        public string bdn_kirilim_37 { get; set; }
        public string bdn_kirilim_38 { get; set; }
        public string bdn_kirilim_39 { get; set; }
        public string bdn_kirilim_40 { get; set; }

        /// <summary>
        /// Every string starts as "", so a fresh object returns "" from every slot and never null.
        /// Only SetKirilim or a property setter can store null later.
        /// </summary>
        public STOK_BEDEN_TANIMLARI()
        {
            bdn_kodu = "";
            bdn_ismi = "";
            bdn_kirilim_1 = "";
            bdn_kirilim_2 = "";
            bdn_kirilim_3 = "";
            bdn_kirilim_4 = "";
            bdn_kirilim_5 = "";
            bdn_kirilim_6 = "";
            bdn_kirilim_7 = "";
            bdn_kirilim_8 = "";
            bdn_kirilim_9 = "";
            bdn_kirilim_10 = "";
            bdn_kirilim_11 = "";
            bdn_kirilim_12 = "";
            bdn_kirilim_13 = "";
            bdn_kirilim_14 = "";
            bdn_kirilim_15 = "";
            bdn_kirilim_16 = "";
            bdn_kirilim_17 = "";
            bdn_kirilim_18 = "";
            bdn_kirilim_19 = "";
            bdn_kirilim_20 = "";
            bdn_kirilim_21 = "";
            bdn_kirilim_22 = "";
            bdn_kirilim_23 = "";
            bdn_kirilim_24 = "";
            bdn_kirilim_25 = "";
            bdn_kirilim_26 = "";
            bdn_kirilim_27 = "";
            bdn_kirilim_28 = "";
            bdn_kirilim_29 = "";
            bdn_kirilim_30 = "";
            bdn_kirilim_31 = "";
            bdn_kirilim_32 = "";
            bdn_kirilim_33 = "";
            bdn_kirilim_34 = "";
            bdn_kirilim_35 = "";
            bdn_kirilim_36 = "";
            bdn_kirilim_37 = "";
            bdn_kirilim_38 = "";
            bdn_kirilim_39 = "";
            bdn_kirilim_40 = "";
        }

        /// <summary>
        /// Siradaki (1-40) kirilimin adi; sira disinda bos
        /// </summary>
        public string GetKirilim(int sira)
        {
            // Positions outside 1..40 fall to default and return "", the same value as an unset
            // slot, so callers cannot tell a bad position from an empty one. For example,
            // GetKirilim(0) and GetKirilim(41) both return "", while GetKirilim(3) returns
            // bdn_kirilim_3.
            switch (sira)
            {
                case 1: return bdn_kirilim_1;
                case 2: return bdn_kirilim_2;
                case 3: return bdn_kirilim_3;
                case 4: return bdn_kirilim_4;
                case 5: return bdn_kirilim_5;
                case 6: return bdn_kirilim_6;
                case 7: return bdn_kirilim_7;
                case 8: return bdn_kirilim_8;
                case 9: return bdn_kirilim_9;
                case 10: return bdn_kirilim_10;
                case 11: return bdn_kirilim_11;
                case 12: return bdn_kirilim_12;
                case 13: return bdn_kirilim_13;
                case 14: return bdn_kirilim_14;
                case 15: return bdn_kirilim_15;
                case 16: return bdn_kirilim_16;
                case 17: return bdn_kirilim_17;
                case 18: return bdn_kirilim_18;
                case 19: return bdn_kirilim_19;
                case 20: return bdn_kirilim_20;
                case 21: return bdn_kirilim_21;
                case 22: return bdn_kirilim_22;
                case 23: return bdn_kirilim_23;
                case 24: return bdn_kirilim_24;
                case 25: return bdn_kirilim_25;
                case 26: return bdn_kirilim_26;
                case 27: return bdn_kirilim_27;
                case 28: return bdn_kirilim_28;
                case 29: return bdn_kirilim_29;
                case 30: return bdn_kirilim_30;
                case 31: return bdn_kirilim_31;
                case 32: return bdn_kirilim_32;
                case 33: return bdn_kirilim_33;
                case 34: return bdn_kirilim_34;
                case 35: return bdn_kirilim_35;
                case 36: return bdn_kirilim_36;
                case 37: return bdn_kirilim_37;
                case 38: return bdn_kirilim_38;
                case 39: return bdn_kirilim_39;
                // The last case, matching KirilimSayisi. A higher position goes to default.
                case 40: return bdn_kirilim_40;
                default: return "";
            }
        }

        /// <summary>
        /// Stores ad in the slot at a 1-based position, exactly as given, including null or "".
        /// </summary>
        public void SetKirilim(int sira, string ad)
        {
            // There is no default case, so a position outside 1..40 changes nothing and reports
            // nothing. For example, SetKirilim(41, "X") leaves all 40 slots as they were.
            switch (sira)
            {
                // Each case assigns one property and breaks, so a single call changes at most one
                // slot.
                case 1: bdn_kirilim_1 = ad; break;
                case 2: bdn_kirilim_2 = ad; break;
                case 3: bdn_kirilim_3 = ad; break;
                case 4: bdn_kirilim_4 = ad; break;
                case 5: bdn_kirilim_5 = ad; break;
                case 6: bdn_kirilim_6 = ad; break;
                case 7: bdn_kirilim_7 = ad; break;
                case 8: bdn_kirilim_8 = ad; break;
                case 9: bdn_kirilim_9 = ad; break;
                case 10: bdn_kirilim_10 = ad; break;
                case 11: bdn_kirilim_11 = ad; break;
                case 12: bdn_kirilim_12 = ad; break;
                case 13: bdn_kirilim_13 = ad; break;
                case 14: bdn_kirilim_14 = ad; break;
                case 15: bdn_kirilim_15 = ad; break;
                case 16: bdn_kirilim_16 = ad; break;
                case 17: bdn_kirilim_17 = ad; break;
                case 18: bdn_kirilim_18 = ad; break;
                case 19: bdn_kirilim_19 = ad; break;
                case 20: bdn_kirilim_20 = ad; break;
                case 21: bdn_kirilim_21 = ad; break;
                case 22: bdn_kirilim_22 = ad; break;
                case 23: bdn_kirilim_23 = ad; break;
                case 24: bdn_kirilim_24 = ad; break;
                case 25: bdn_kirilim_25 = ad; break;
                case 26: bdn_kirilim_26 = ad; break;
                case 27: bdn_kirilim_27 = ad; break;
                case 28: bdn_kirilim_28 = ad; break;
                case 29: bdn_kirilim_29 = ad; break;
                case 30: bdn_kirilim_30 = ad; break;
                case 31: bdn_kirilim_31 = ad; break;
                case 32: bdn_kirilim_32 = ad; break;
                case 33: bdn_kirilim_33 = ad; break;
                case 34: bdn_kirilim_34 = ad; break;
                case 35: bdn_kirilim_35 = ad; break;
                case 36: bdn_kirilim_36 = ad; break;
                case 37: bdn_kirilim_37 = ad; break;
                case 38: bdn_kirilim_38 = ad; break;
                case 39: bdn_kirilim_39 = ad; break;
                // The last case. A new slot needs a property, a case here, a case in GetKirilim
                // and a line in the constructor.
                case 40: bdn_kirilim_40 = ad; break;
            }
        }
    }
}
