/*
 * Builds one grouped SQL query from the optional filters and turns each group into a
 * SiparisEvrakListItem for the warehouse order lists. Each filter is bound as a parameter and
 * appended only when it is set. The delivery state becomes a HAVING clause on the group sums, and
 * the chosen order becomes the ORDER BY. Dates are parsed with the invariant culture by Tarih.
 */
using System;
using System.Collections.Generic;
using Fenvelia.Mikro.Siparis;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;
using Fenvelia.Mikro.XamarinForms;

namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// Reads the orders between warehouses (DEPOLAR_ARASI_SIPARISLER) of the company database.
    /// </summary>
    public static class DepolarArasiSiparislerSqlite
    {
        //  ==============================  GET METHODS  ==============================//
        /// <summary>
        /// One row per warehouse order document from one warehouse to another (0 for any), with the
        /// lines' ordered and delivered quantities summed. An empty series means any. Bekleyenler
        /// keeps documents with something left to deliver on an open line, Teslim_edilenler those
        /// delivered in full.
        /// </summary>
        public static List<SiparisEvrakListItem> GetDepolarArasiSiparisEvrakList(string evrak_seri, int kaynak_depo, int hedef_depo, enum_sip_orderby siralama, siparis_teslim_durumu teslim_durumu)
        {
            List<SiparisEvrakListItem> result = new List<SiparisEvrakListItem>();

            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // WHERE 1=1 lets each optional filter below be appended as " AND ..." whether
                    // or not the others were. For each document, MIN picks one date, delivery date
                    // and description from its lines, and SUM adds up the lines' ordered and
                    // delivered quantities.
                    string sorgu = "SELECT ssip_evrakno_seri,ssip_evrakno_sira,MIN(ssip_tarih),MIN(ssip_teslim_tarih),SUM(ssip_miktar),SUM(ssip_teslim_miktar),MIN(ssip_aciklama) FROM DEPOLAR_ARASI_SIPARISLER WHERE 1=1";
                    if (!string.IsNullOrEmpty(evrak_seri))
                    {
                        sorgu += " AND ssip_evrakno_seri=@seri";
                        command.Parameters.AddWithValue("@seri", evrak_seri);
                    }
                    if (kaynak_depo != 0)
                    {
                        sorgu += " AND ssip_cikdepo=@cik";
                        command.Parameters.AddWithValue("@cik", kaynak_depo);
                    }
                    if (hedef_depo != 0)
                    {
                        sorgu += " AND ssip_girdepo=@gir";
                        command.Parameters.AddWithValue("@gir", hedef_depo);
                    }
                    sorgu += " GROUP BY ssip_evrakno_seri,ssip_evrakno_sira";
                    switch (teslim_durumu)
                    {
                        case siparis_teslim_durumu.Bekleyenler:
                            // Example: lines ordered 10 and 5, delivered 4 and 5, sum to 15
                            // against 9, so the document is kept if the smallest ssip_kapat_fl
                            // among its lines is 0. A document whose every line carries a non-zero
                            // flag drops out even with quantity left.
                            sorgu += " HAVING SUM(ssip_miktar)>SUM(ssip_teslim_miktar) AND MIN(ssip_kapat_fl)=0";
                            break;
                        case siparis_teslim_durumu.Teslim_edilenler:
                            // Delivered in full means the delivered sum is at least the ordered
                            // sum. Any other delivery state adds no HAVING, so every matching
                            // document is listed.
                            sorgu += " HAVING SUM(ssip_teslim_miktar)>=SUM(ssip_miktar)";
                            break;
                    }
                    // BelgeNo sorts by series and then number. Any other choice sorts by the
                    // earliest line date, with ties broken by series and number.
                    sorgu += siralama == enum_sip_orderby.BelgeNo ? " ORDER BY ssip_evrakno_seri,ssip_evrakno_sira" : " ORDER BY MIN(ssip_tarih),ssip_evrakno_seri,ssip_evrakno_sira";
                    command.CommandText = sorgu;

                    SqliteDataReader r = command.ExecuteReader();
                    while (r.Read())
                    {
                        SiparisEvrakListItem item = new SiparisEvrakListItem();
                        item.sip_evrakno_seri = r.GetSafeString(0);
                        // A NULL sequence number makes Convert.ToInt32 throw; the catch below then
                        // ends the read, and the method returns the rows added so far.
                        item.sip_evrakno_sira = Convert.ToInt32(r[1]);
                        item.sip_tarih = Tarih(r, 2);
                        item.sip_teslim_tarih = Tarih(r, 3);
                        // The sums read as 0 when the column comes back NULL.
                        item.sip_miktar = r.IsDBNull(4) ? 0 : Convert.ToDouble(r[4]);
                        item.sip_teslim_miktar = r.IsDBNull(5) ? 0 : Convert.ToDouble(r[5]);
                        item.satir_aciklama = r.GetSafeString(6);
                        result.Add(item);
                    }
                    r.Close();
                }
            }
            catch { }

            return result;
        }

        /// <summary>
        /// Reads column i as text and parses it with the invariant culture. NULL, or text that does
        /// not parse, gives DateTime.MinValue.
        /// </summary>
        static DateTime Tarih(SqliteDataReader r, int i)
        {
            DateTime tarih;
            return !r.IsDBNull(i) && DateTime.TryParse(r[i].ToString(), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out tarih) ? tarih : DateTime.MinValue;
        }
    }
}
