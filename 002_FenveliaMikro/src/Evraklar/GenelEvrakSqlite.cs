/*
 * Builds the printable GenelEvrak from an Evrak by copying the header values and folding each
 * order or stock-movement basket line into one GenelEvrakSatiri per grouping key. GrupKodu turns a
 * stock code into that key and StokIsmi finds a stock's display name, and both can fall back on
 * Oku, which reads one STOKLAR column through the app's synchronous database connection. Rows
 * appear in Satirlar in the order their key is first met.
 */
using System;
using System.Collections.Generic;
using Fenvelia.Mikro.Enumler;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.Evraklar
{
    public static class GenelEvrakSqlite
    {
        /// <summary>
        /// The printable form of a document. Order and stock lines are summed per stock code, or
        /// per the stock's group, brand, maker ... (read from STOKLAR) as the grouping says; a stock
        /// without that group falls under an empty code. A line's unit price is its amount over its
        /// quantity.
        /// </summary>
        public static GenelEvrak ConvertEvrak(Evrak evrak, enum_satir_gruplandirma_secenekleri gruplandirma)
        {
            GenelEvrak ge = new GenelEvrak();
            ge.evrak = evrak;
            ge.cari = evrak.cari;
            ge.doviz_cinsi = evrak.dovizcinsi;
            ge.kur = evrak.kur;
            ge.gruplandirma = gruplandirma;
            ge.yekun = evrak.GetYekunDovizli();

            // Keyed by group code. The same GenelEvrakSatiri instance is also put in ge.Satirlar,
            // so totals added to it later show in the printed line.
            Dictionary<string, GenelEvrakSatiri> gruplar = new Dictionary<string, GenelEvrakSatiri>();
            foreach (SepetListItem item in evrak.GetSepetListItems())
            {
                double miktar, tutar, iskonto, vergi;
                // An order line is used before a stock-movement line. Basket lines of other kinds
                // carry neither, so the continue below skips them.
                if (item.Siparis != null)
                {
                    var s = item.Siparis;
                    miktar = s.sip_miktar; tutar = s.sip_tutar; vergi = s.sip_vergi;
                    // The six discount columns are added into one discount amount, for example 10
                    // + 5 + 0 + 0 + 0 + 0 = 15.
                    iskonto = s.sip_iskonto_1 + s.sip_iskonto_2 + s.sip_iskonto_3 + s.sip_iskonto_4 + s.sip_iskonto_5 + s.sip_iskonto_6;
                }
                else if (item.StokHareketi != null)
                {
                    var h = item.StokHareketi;
                    miktar = h.sth_miktar; tutar = h.sth_tutar; vergi = h.sth_vergi;
                    iskonto = h.sth_iskonto1 + h.sth_iskonto2 + h.sth_iskonto3 + h.sth_iskonto4 + h.sth_iskonto5 + h.sth_iskonto6;
                }
                else
                    continue;

                // With StokKodu the key is the stock code itself. Otherwise the key is the chosen
                // STOKLAR column, and every stock without that value shares the empty key.
                string kod = GrupKodu(item.Kodu, gruplandirma);
                GenelEvrakSatiri satir;
                if (!gruplar.TryGetValue(kod, out satir))
                {
                    // Only stock-code grouping gets the stock's name. A group row is named by its
                    // code, because no group name is read.
                    satir = new GenelEvrakSatiri { Kod = kod, Isim = gruplandirma == enum_satir_gruplandirma_secenekleri.StokKodu ? StokIsmi(item) : kod };
                    gruplar.Add(kod, satir);
                    ge.Satirlar.Add(satir);
                }
                satir.Miktar += miktar;
                satir.Tutar += tutar;
                satir.Iskonto += iskonto;
                satir.Vergi += vergi;
                // Net is recomputed from the running totals, so it is always gross minus discount.
                // Tax is neither subtracted nor added.
                satir.NetTutar = satir.Tutar - satir.Iskonto;
                // The unit price is an average: lines of 2 for 100 and 3 for 200 give Tutar 300,
                // Miktar 5 and BirimFiyat 60. A zero quantity gives 0 instead of the Infinity or
                // NaN that double division would yield.
                satir.BirimFiyat = satir.Miktar == 0 ? 0 : satir.Tutar / satir.Miktar;
            }
            return ge;
        }

        static string StokIsmi(SepetListItem item)
        {
            // The name is taken from the stock the line was added with, then from a non-empty name
            // on the order line, then from the STOKLAR row. A stock-movement line without
            // IlgiliStok therefore always goes to the database.
            if (item.IlgiliStok != null)
                return item.IlgiliStok.sto_isim;
            if (item.Siparis != null && item.Siparis.sto_isim != "")
                return item.Siparis.sto_isim;
            return Oku("sto_isim", item.Kodu);
        }

        static string GrupKodu(string sto_kod, enum_satir_gruplandirma_secenekleri gruplandirma)
        {
            switch (gruplandirma)
            {
                case enum_satir_gruplandirma_secenekleri.AnaGrup: return Oku("sto_anagrup_kod", sto_kod);
                case enum_satir_gruplandirma_secenekleri.AltGrup: return Oku("sto_altgrup_kod", sto_kod);
                case enum_satir_gruplandirma_secenekleri.Sektor: return Oku("sto_sektor_kodu", sto_kod);
                case enum_satir_gruplandirma_secenekleri.Marka: return Oku("sto_marka_kodu", sto_kod);
                case enum_satir_gruplandirma_secenekleri.Model: return Oku("sto_model_kodu", sto_kod);
                case enum_satir_gruplandirma_secenekleri.Uretici: return Oku("sto_uretici_kodu", sto_kod);
                case enum_satir_gruplandirma_secenekleri.Reyon: return Oku("sto_reyon_kodu", sto_kod);
                // StokKodu, and any value the switch does not list, keeps the stock code
                // unchanged.
                default: return sto_kod;
            }
        }

        /// <summary>
        /// One column of the stock's STOKLAR row; empty when the stock or the column is missing.
        /// </summary>
        static string Oku(string kolon, string sto_kod)
        {
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // Only the stock code is bound as a parameter. The column name is part of the
                    // text, and as called here it is always one of the fixed names in GrupKodu or
                    // StokIsmi.
                    command.CommandText = "SELECT " + kolon + " FROM STOKLAR WHERE sto_kod=@kod";
                    command.Parameters.AddWithValue("@kod", sto_kod);
                    object deger = command.ExecuteScalar();
                    // ExecuteScalar gives null when no row matches and DBNull when the column is
                    // NULL. Both become an empty string.
                    return deger == null || deger is DBNull ? "" : deger.ToString();
                }
            }
            catch
            {
                // Any error, such as an unknown column, also gives an empty string, so the line
                // falls into the empty group or shows no name and the conversion goes on.
                return "";
            }
        }
    }
}
