/*
 * Fetches a current-account statement from a remote service and returns it as a list of
 * CariHesapEkstre records. The query filters are packed into a binary buffer and POSTed, while the
 * credentials and database name travel as URL path segments. The reply is passed through
 * ToObjectGZip, then read as a record count followed by that many fixed-layout records, one field
 * at a time. The read order must exactly match the order in which the server writes the fields.
 */
using Fenvelia.Mikro.XamarinForms;
using System;
using System.Collections.Generic;

namespace Fenvelia.Mikro.CariHesapHareketleri
{
    public struct CariHesapHareketleriRestclient
    {
        public static List<CariHesapHareket.CariHesapEkstre> GetCariHesapEkstre(string servis_adresi, string firmaid,string kullanici_adi, string sifre, string cari_kod, CariHesapHareket.enum_cha_cari_cins cari_cins, string grupnolari, DateTime baslangic, DateTime bitis)
        {
            List<CariHesapHareket.CariHesapEkstre> cari_hareketler = new List<CariHesapHareket.CariHesapEkstre>();

            string URL = "";
            // The user name and password are URL-encoded because they become path segments, so
            // characters such as slashes cannot split the route.
            URL = "http://" + servis_adresi + "/GetCariHesapEkstre/" + firmaid + "/" + AppBase.FenveliaPlatformTools.UrlEncode(kullanici_adi) + "/" + AppBase.FenveliaPlatformTools.UrlEncode(sifre) + "/" + AppBase._MikroDBName;

            // BinaryWriter.Write(string) writes a length prefix before each string, so a null
            // cari_kod or grupnolari throws ArgumentNullException before any request is sent.
            // Dates are sent as Int64 ticks.
            System.IO.MemoryStream memstr_out = new System.IO.MemoryStream();
            System.IO.BinaryWriter binw_out = new System.IO.BinaryWriter(memstr_out);
            binw_out.Write(cari_kod);
            binw_out.Write((int)cari_cins);
            binw_out.Write(grupnolari);
            binw_out.Write(baslangic.Ticks);
            binw_out.Write(bitis.Ticks);

            byte[] zippedbuffer = memstr_out.ToArray();

            try
            {
                // If the response is null, the method skips parsing and returns the empty list.
                System.Net.HttpWebResponse responce = Fenvelia.Mikro.Utility.HttpWebUtility.GetWebResponsePost(URL, zippedbuffer, false, "gzip, deflate", 120000, 120000, "application");

                if (responce != null)
                {
                    // A non-OK status is not reported as an error; the caller simply receives an
                    // empty list.
                    if (responce.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        System.IO.MemoryStream memstr_in = new System.IO.MemoryStream();

                        responce.GetResponseStream().CopyTo(memstr_in);

                        memstr_in.Position = 0;
                        byte[] responcebuffer = (byte[])AppBase.FenveliaPlatformTools.ToObjectGZip(memstr_in.ToArray());

                        memstr_in.Dispose();
                        memstr_in = null;

                        memstr_in = new System.IO.MemoryStream(responcebuffer);
                        memstr_in.Position = 0;
                        System.IO.BinaryReader binr_in = new System.IO.BinaryReader(memstr_in);

                        // The payload starts with an Int32 record count. A count of zero yields an
                        // empty list. If the data is shorter than the count implies, a read throws
                        // EndOfStreamException, which propagates to the caller.
                        Int32 data_count = binr_in.ReadInt32();

                        for (int data_count_index = 0; data_count_index < data_count; data_count_index++)
                        {
                            CariHesapHareket.CariHesapEkstre cha = new CariHesapHareket.CariHesapEkstre();
                            // Dates are rebuilt from raw ticks, mirroring the encoding used in the
                            // request.
                            cha.cha_tarihi = new DateTime(binr_in.ReadInt64());
                            cha.cha_evrakno_seri = binr_in.ReadString();
                            cha.cha_evrakno_sira= binr_in.ReadInt32();
                            cha.cha_belge_no = binr_in.ReadString();
                            cha.cha_evrak_tip = (CariHesapHareket.enum_cha_evrak_tip)binr_in.ReadInt32();
                            cha.cha_cinsi = (CariHesapHareket.enum_cha_cinsi)binr_in.ReadInt32();
                            cha.cha_trefno = binr_in.ReadString();
                            cha.cha_vade = new DateTime(binr_in.ReadInt64());
                            cha.cha_aciklama= binr_in.ReadString();
                            cha.cha_grupno = binr_in.ReadInt32();
                            cha.cha_cari_cins = (CariHesapHareket.enum_cha_cari_cins)binr_in.ReadInt32();
                            cha.cha_kod = binr_in.ReadString();
                            cha.cha_karsidgrupno = binr_in.ReadInt32();
                            cha.cha_kasa_hizmet = (CariHesapHareket.enum_cha_cari_cins)binr_in.ReadInt32();
                            cha.cha_kasa_hizkod = binr_in.ReadString();
                            cha.cha_srmrkkodu = binr_in.ReadString();
                            cha.cha_karsisrmrkkodu = binr_in.ReadString();
                            cha.cha_projekodu = binr_in.ReadString();
                            cha.meblag = binr_in.ReadDouble();
                            cha.bakiye = binr_in.ReadDouble();
                            cha.cha_ciro_cari_kodu= binr_in.ReadString();
                            cari_hareketler.Add(cha);
                        }

                        memstr_in.Dispose();
                        memstr_in = null;
                    }
                    // Errors from closing or disposing the response are swallowed, so a list that
                    // was already parsed is still returned.
                    try
                    {
                        responce.Close(); responce.Dispose();
                    }
                    catch { }

                }
            }
            catch (Exception err)
            {
                throw err;
            }

            return cari_hareketler;

        }
    }
}
