/*
 * Holds one color definition from STOK_RENK_TANIMLARI: a code, a name and sixty break-down names
 * kept in the fixed properties rnk_kirilim_1 to rnk_kirilim_60. GetKirilim and SetKirilim give
 * these slots a 1-based numeric index, so loops can reach them without naming each property.
 * StokSqlite.GetStokRenkTanimi builds its column list from KirilimSayisi and fills the object
 * through SetKirilim, reading slot i from reader column i+1. The constructor sets every text to
 * "", so a fresh or unfilled definition reads as empty strings rather than null.
 */
namespace Fenvelia.Mikro.Stoklar.StokRenkleri
{
    /// <summary>
    /// STOK_RENK_TANIMLARI - 60 kirilimli tanim; rnk_kirilim_1..60 kirilim adlari
    /// </summary>
    public class STOK_RENK_TANIMLARI
    {
        /// <summary>
        /// Number of break-down slots, and the upper bound of the loops in StokSqlite that build
        /// the SELECT and fill the object. It has to equal the number of rnk_kirilim properties and
        /// the number of cases in both switches below; raising it alone would make those loops
        /// request columns and indexes that the switches then ignore.
        /// </summary>
        public const int KirilimSayisi = 60;

        /// <summary>
        /// Code of the definition; GetStokRenkTanimi matches it in its WHERE clause and reads it
        /// from reader column 0, with the name from column 1.
        /// </summary>
        public string rnk_kodu { get; set; }
        public string rnk_ismi { get; set; }
        /// <summary>
        /// Slot 1 of the break-down names. Slots are numbered from 1, like the column suffix in the
        /// table, so slot n lives in rnk_kirilim_n and is read from reader column n+1.
        /// </summary>
        public string rnk_kirilim_1 { get; set; }
        public string rnk_kirilim_2 { get; set; }
        public string rnk_kirilim_3 { get; set; }
        public string rnk_kirilim_4 { get; set; }
        public string rnk_kirilim_5 { get; set; }
        public string rnk_kirilim_6 { get; set; }
        public string rnk_kirilim_7 { get; set; }
        public string rnk_kirilim_8 { get; set; }
        public string rnk_kirilim_9 { get; set; }
        public string rnk_kirilim_10 { get; set; }
        public string rnk_kirilim_11 { get; set; }
        public string rnk_kirilim_12 { get; set; }
        public string rnk_kirilim_13 { get; set; }
        public string rnk_kirilim_14 { get; set; }
        public string rnk_kirilim_15 { get; set; }
        public string rnk_kirilim_16 { get; set; }
        public string rnk_kirilim_17 { get; set; }
        public string rnk_kirilim_18 { get; set; }
        public string rnk_kirilim_19 { get; set; }
        public string rnk_kirilim_20 { get; set; }
        public string rnk_kirilim_21 { get; set; }
        public string rnk_kirilim_22 { get; set; }
        public string rnk_kirilim_23 { get; set; }
        public string rnk_kirilim_24 { get; set; }
        public string rnk_kirilim_25 { get; set; }
        public string rnk_kirilim_26 { get; set; }
        public string rnk_kirilim_27 { get; set; }
        public string rnk_kirilim_28 { get; set; }
        public string rnk_kirilim_29 { get; set; }
        public string rnk_kirilim_30 { get; set; }
        public string rnk_kirilim_31 { get; set; }
        public string rnk_kirilim_32 { get; set; }
        public string rnk_kirilim_33 { get; set; }
        public string rnk_kirilim_34 { get; set; }
        public string rnk_kirilim_35 { get; set; }
        public string rnk_kirilim_36 { get; set; }
        public string rnk_kirilim_37 { get; set; }
        public string rnk_kirilim_38 { get; set; }
        public string rnk_kirilim_39 { get; set; }
        public string rnk_kirilim_40 { get; set; }
        public string rnk_kirilim_41 { get; set; }
        public string rnk_kirilim_42 { get; set; }
        public string rnk_kirilim_43 { get; set; }
        public string rnk_kirilim_44 { get; set; }
        public string rnk_kirilim_45 { get; set; }
        public string rnk_kirilim_46 { get; set; }
        public string rnk_kirilim_47 { get; set; }
        public string rnk_kirilim_48 { get; set; }
        public string rnk_kirilim_49 { get; set; }
        public string rnk_kirilim_50 { get; set; }
        public string rnk_kirilim_51 { get; set; }
        public string rnk_kirilim_52 { get; set; }
        public string rnk_kirilim_53 { get; set; }
        public string rnk_kirilim_54 { get; set; }
        public string rnk_kirilim_55 { get; set; }
        public string rnk_kirilim_56 { get; set; }
        public string rnk_kirilim_57 { get; set; }
        public string rnk_kirilim_58 { get; set; }
        public string rnk_kirilim_59 { get; set; }
        /// <summary>
        /// Last slot; the count from rnk_kirilim_1 up to here is the value KirilimSayisi states.
        /// </summary>
        public string rnk_kirilim_60 { get; set; }

        /// <summary>
        /// Sets every text property to "" so callers can compare or concatenate without null
        /// checks; a definition whose code is not found in the table is returned in this state,
        /// with an empty rnk_kodu.
        /// </summary>
        public STOK_RENK_TANIMLARI()
        {
            rnk_kodu = "";
            rnk_ismi = "";
            rnk_kirilim_1 = "";
            rnk_kirilim_2 = "";
            rnk_kirilim_3 = "";
            rnk_kirilim_4 = "";
            rnk_kirilim_5 = "";
            rnk_kirilim_6 = "";
            rnk_kirilim_7 = "";
            rnk_kirilim_8 = "";
            rnk_kirilim_9 = "";
            rnk_kirilim_10 = "";
            rnk_kirilim_11 = "";
            rnk_kirilim_12 = "";
            rnk_kirilim_13 = "";
            rnk_kirilim_14 = "";
            rnk_kirilim_15 = "";
            rnk_kirilim_16 = "";
            rnk_kirilim_17 = "";
            rnk_kirilim_18 = "";
            rnk_kirilim_19 = "";
            rnk_kirilim_20 = "";
            rnk_kirilim_21 = "";
            rnk_kirilim_22 = "";
            rnk_kirilim_23 = "";
            rnk_kirilim_24 = "";
            rnk_kirilim_25 = "";
            rnk_kirilim_26 = "";
            rnk_kirilim_27 = "";
            rnk_kirilim_28 = "";
            rnk_kirilim_29 = "";
            rnk_kirilim_30 = "";
            rnk_kirilim_31 = "";
            rnk_kirilim_32 = "";
            rnk_kirilim_33 = "";
            rnk_kirilim_34 = "";
            rnk_kirilim_35 = "";
            rnk_kirilim_36 = "";
            rnk_kirilim_37 = "";
            rnk_kirilim_38 = "";
            rnk_kirilim_39 = "";
            rnk_kirilim_40 = "";
            rnk_kirilim_41 = "";
            rnk_kirilim_42 = "";
            rnk_kirilim_43 = "";
            rnk_kirilim_44 = "";
            rnk_kirilim_45 = "";
            rnk_kirilim_46 = "";
            rnk_kirilim_47 = "";
            rnk_kirilim_48 = "";
            rnk_kirilim_49 = "";
            rnk_kirilim_50 = "";
            rnk_kirilim_51 = "";
            rnk_kirilim_52 = "";
            rnk_kirilim_53 = "";
            rnk_kirilim_54 = "";
            rnk_kirilim_55 = "";
            rnk_kirilim_56 = "";
            rnk_kirilim_57 = "";
            rnk_kirilim_58 = "";
            rnk_kirilim_59 = "";
            rnk_kirilim_60 = "";
        }

        /// <summary>
        /// Siradaki (1-60) kirilimin adi; sira disinda bos
        /// </summary>
        public string GetKirilim(int sira)
        {
            // Maps the 1-based index to its property: GetKirilim(1) returns rnk_kirilim_1 and
            // GetKirilim(60) returns rnk_kirilim_60.
            switch (sira)
            {
                case 1: return rnk_kirilim_1;
                case 2: return rnk_kirilim_2;
                case 3: return rnk_kirilim_3;
                case 4: return rnk_kirilim_4;
                case 5: return rnk_kirilim_5;
                case 6: return rnk_kirilim_6;
                case 7: return rnk_kirilim_7;
                case 8: return rnk_kirilim_8;
                case 9: return rnk_kirilim_9;
                case 10: return rnk_kirilim_10;
                case 11: return rnk_kirilim_11;
                case 12: return rnk_kirilim_12;
                case 13: return rnk_kirilim_13;
                case 14: return rnk_kirilim_14;
                case 15: return rnk_kirilim_15;
                case 16: return rnk_kirilim_16;
                case 17: return rnk_kirilim_17;
                case 18: return rnk_kirilim_18;
                case 19: return rnk_kirilim_19;
                case 20: return rnk_kirilim_20;
                case 21: return rnk_kirilim_21;
                case 22: return rnk_kirilim_22;
                case 23: return rnk_kirilim_23;
                case 24: return rnk_kirilim_24;
                case 25: return rnk_kirilim_25;
                case 26: return rnk_kirilim_26;
                case 27: return rnk_kirilim_27;
                case 28: return rnk_kirilim_28;
                case 29: return rnk_kirilim_29;
                case 30: return rnk_kirilim_30;
                case 31: return rnk_kirilim_31;
                case 32: return rnk_kirilim_32;
                case 33: return rnk_kirilim_33;
                case 34: return rnk_kirilim_34;
                case 35: return rnk_kirilim_35;
                case 36: return rnk_kirilim_36;
                case 37: return rnk_kirilim_37;
                case 38: return rnk_kirilim_38;
                case 39: return rnk_kirilim_39;
                case 40: return rnk_kirilim_40;
                case 41: return rnk_kirilim_41;
                case 42: return rnk_kirilim_42;
                case 43: return rnk_kirilim_43;
                case 44: return rnk_kirilim_44;
                case 45: return rnk_kirilim_45;
                case 46: return rnk_kirilim_46;
                case 47: return rnk_kirilim_47;
                case 48: return rnk_kirilim_48;
                case 49: return rnk_kirilim_49;
                case 50: return rnk_kirilim_50;
                case 51: return rnk_kirilim_51;
                case 52: return rnk_kirilim_52;
                case 53: return rnk_kirilim_53;
                case 54: return rnk_kirilim_54;
                case 55: return rnk_kirilim_55;
                case 56: return rnk_kirilim_56;
                case 57: return rnk_kirilim_57;
                case 58: return rnk_kirilim_58;
                case 59: return rnk_kirilim_59;
                case 60: return rnk_kirilim_60;
                // Index 0, negative values and anything above 60 return "" instead of throwing, so
                // to the caller an out-of-range index looks the same as an empty slot.
                default: return "";
            }
        }

        /// <summary>
        /// Writes ad into the slot with the given 1-based index. ad is stored as given, so passing
        /// null replaces the "" set by the constructor. An index outside 1 to 60 matches no case,
        /// and the call does nothing and raises no error.
        /// </summary>
        public void SetKirilim(int sira, string ad)
        {
            // Same index mapping as GetKirilim, so a value written with SetKirilim(n, ...) is read
            // back by GetKirilim(n) for every n from 1 to 60.
            switch (sira)
            {
                case 1: rnk_kirilim_1 = ad; break;
                case 2: rnk_kirilim_2 = ad; break;
                case 3: rnk_kirilim_3 = ad; break;
                case 4: rnk_kirilim_4 = ad; break;
                case 5: rnk_kirilim_5 = ad; break;
                case 6: rnk_kirilim_6 = ad; break;
                case 7: rnk_kirilim_7 = ad; break;
                case 8: rnk_kirilim_8 = ad; break;
                case 9: rnk_kirilim_9 = ad; break;
                case 10: rnk_kirilim_10 = ad; break;
                case 11: rnk_kirilim_11 = ad; break;
                case 12: rnk_kirilim_12 = ad; break;
                case 13: rnk_kirilim_13 = ad; break;
                case 14: rnk_kirilim_14 = ad; break;
                case 15: rnk_kirilim_15 = ad; break;
                case 16: rnk_kirilim_16 = ad; break;
                case 17: rnk_kirilim_17 = ad; break;
                case 18: rnk_kirilim_18 = ad; break;
                case 19: rnk_kirilim_19 = ad; break;
                case 20: rnk_kirilim_20 = ad; break;
                case 21: rnk_kirilim_21 = ad; break;
                case 22: rnk_kirilim_22 = ad; break;
                case 23: rnk_kirilim_23 = ad; break;
                case 24: rnk_kirilim_24 = ad; break;
                case 25: rnk_kirilim_25 = ad; break;
                case 26: rnk_kirilim_26 = ad; break;
                case 27: rnk_kirilim_27 = ad; break;
                case 28: rnk_kirilim_28 = ad; break;
                case 29: rnk_kirilim_29 = ad; break;
                case 30: rnk_kirilim_30 = ad; break;
                case 31: rnk_kirilim_31 = ad; break;
                case 32: rnk_kirilim_32 = ad; break;
                case 33: rnk_kirilim_33 = ad; break;
                case 34: rnk_kirilim_34 = ad; break;
                case 35: rnk_kirilim_35 = ad; break;
                case 36: rnk_kirilim_36 = ad; break;
                case 37: rnk_kirilim_37 = ad; break;
                case 38: rnk_kirilim_38 = ad; break;
                case 39: rnk_kirilim_39 = ad; break;
                case 40: rnk_kirilim_40 = ad; break;
                case 41: rnk_kirilim_41 = ad; break;
                case 42: rnk_kirilim_42 = ad; break;
                case 43: rnk_kirilim_43 = ad; break;
                case 44: rnk_kirilim_44 = ad; break;
                case 45: rnk_kirilim_45 = ad; break;
                case 46: rnk_kirilim_46 = ad; break;
                case 47: rnk_kirilim_47 = ad; break;
                case 48: rnk_kirilim_48 = ad; break;
                case 49: rnk_kirilim_49 = ad; break;
                case 50: rnk_kirilim_50 = ad; break;
                case 51: rnk_kirilim_51 = ad; break;
                case 52: rnk_kirilim_52 = ad; break;
                case 53: rnk_kirilim_53 = ad; break;
                case 54: rnk_kirilim_54 = ad; break;
                case 55: rnk_kirilim_55 = ad; break;
                case 56: rnk_kirilim_56 = ad; break;
                case 57: rnk_kirilim_57 = ad; break;
                case 58: rnk_kirilim_58 = ad; break;
                case 59: rnk_kirilim_59 = ad; break;
                case 60: rnk_kirilim_60 = ad; break;
            }
        }
    }
}
