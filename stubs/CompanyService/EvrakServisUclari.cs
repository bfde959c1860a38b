// Stands in for the company service's JSON document endpoints (order approval, order, return-request, warehouse-order and invoice lines, goods in transit).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Data.Sqlite;

namespace CompanyService
{
    /// <summary>
    /// POST /ISLEM with the JSON body {KullaniciAdi, Sifre (as typed), MikroDBName, FirmaID, Istek: {...}} that the document
    /// tasks send (EvrakServisIstemcisi). Lists answer a JSON list of rows named by their Mikro columns; a wrong user or
    /// password answers 401, an unknown database 404. Approve and reject answer a JSON string, "Hata : ..." on failure;
    /// GenelEvrakIndir answers a file.
    /// </summary>
    public static class EvrakServisUclari
    {
        const string StokAdlari = "IFNULL(st.sto_isim, '') AS sto_isim, IFNULL(st.sto_birim1_ad, '') AS sto_birim1_ad, " +
            "IFNULL(st.sto_birim2_ad, '') AS sto_birim2_ad, IFNULL(st.sto_birim2_katsayi, 0) AS sto_birim2_katsayi, " +
            "IFNULL(st.sto_birim3_ad, '') AS sto_birim3_ad, IFNULL(st.sto_birim3_katsayi, 0) AS sto_birim3_katsayi, " +
            "IFNULL(st.sto_birim4_ad, '') AS sto_birim4_ad, IFNULL(st.sto_birim4_katsayi, 0) AS sto_birim4_katsayi";

        public static void Ekle(WebApplication app, Veritabani vt)
        {
            // Istek: CariListelemeSecenek, CariGrup, CariPersonelKodu, ProformaSiparis, SiparisTipi (sip_tip).
            // One SiparisOnaylamaListItem per open order (not closed, not approved); the seed holds no proforma orders.
            Liste(app, vt, "GetSiparisOnaylamaList", (istek, cmd) =>
            {
                cmd.CommandText =
                    "SELECT s.sip_evrakno_seri AS evrak_seri, s.sip_evrakno_sira AS evrak_sira, MIN(s.sip_tarih) AS siparis_tarihi, " +
                    "s.sip_satici_kod AS temsilci_kodu, IFNULL(p.cari_per_adi, '') AS temsilci_adi, IFNULL(p.cari_per_soyadi, '') AS temsilci_soyadi, " +
                    "s.sip_musteri_kod AS cari_kodu, IFNULL(c.cari_unvan1, '') AS cari_unvan, IFNULL(MAX(s.sip_teslimturu), '') AS teslim_turu, " +
                    "COUNT(*) AS satir_sayisi, SUM(s.sip_tutar) AS ara_toplam, " +
                    "SUM(s.sip_iskonto_1 + s.sip_iskonto_2 + s.sip_iskonto_3 + s.sip_iskonto_4 + s.sip_iskonto_5 + s.sip_iskonto_6) AS iskonto, " +
                    "SUM(s.sip_masraf_1) AS masraf, SUM(s.sip_vergi) AS vergi, 0.0 AS maliyet, " +
                    "IFNULL((SELECT SUM(CASE WHEN h.cha_tip = 0 THEN h.cha_meblag ELSE -h.cha_meblag END) FROM CARI_HESAP_HAREKETLERI h " +
                    "        WHERE h.cha_kod = s.sip_musteri_kod), 0.0) AS cari_bakiyesi, 0.0 AS toplam_teminat_tutari, " +
                    "IFNULL((SELECT SUM(CASE WHEN h.cha_tip = 0 THEN h.cha_meblag ELSE -h.cha_meblag END) FROM CARI_HESAP_HAREKETLERI h " +
                    "        WHERE h.cha_kod = s.sip_musteri_kod), 0.0) AS toplam_risk_tutari, 0.0 AS kalan_kredisi " +
                    "FROM SIPARISLER s LEFT JOIN CARI_HESAPLAR c ON c.cari_kod = s.sip_musteri_kod " +
                    "LEFT JOIN CARI_PERSONEL_TANIMLARI p ON p.cari_per_kod = s.sip_satici_kod " +
                    "WHERE @proforma = 0 AND s.sip_tip = @tip AND s.sip_kapat_fl = 0 AND s.sip_OnaylayanKulNo = 0 " +
                    "AND (@personel = '' OR s.sip_satici_kod = @personel) AND (@grup = '' OR c.cari_grup_kodu = @grup) " +
                    "GROUP BY s.sip_evrakno_seri, s.sip_evrakno_sira ORDER BY s.sip_evrakno_seri, s.sip_evrakno_sira";
                cmd.Parameters.AddWithValue("@proforma", ServisBilgileri.Mantiksal(istek, "ProformaSiparis") ? 1 : 0);
                cmd.Parameters.AddWithValue("@tip", ServisBilgileri.Sayi(istek, "SiparisTipi"));
                cmd.Parameters.AddWithValue("@personel", ServisBilgileri.Metin(istek, "CariPersonelKodu"));
                cmd.Parameters.AddWithValue("@grup", ServisBilgileri.Metin(istek, "CariGrup"));
            });

            // Istek: EvrakTipi, EvrakSeri, EvrakSira. The order's SIPARISLER lines with their stocks' names and units.
            Liste(app, vt, "GetSiparisSatirlari", (istek, cmd) =>
            {
                cmd.CommandText = "SELECT s.*, " + StokAdlari + " FROM SIPARISLER s LEFT JOIN STOKLAR st ON st.sto_kod = s.sip_stok_kod " +
                                  "WHERE s.sip_evrakno_seri = @seri AND s.sip_evrakno_sira = @sira ORDER BY s.sip_satirno";
                SeriSira(istek, cmd);
            });

            // Istek: EvrakSeri, EvrakSira. The warehouse order's DEPOLAR_ARASI_SIPARISLER lines.
            Liste(app, vt, "GetDepolarArasiSiparisSatirlari", (istek, cmd) =>
            {
                cmd.CommandText = "SELECT s.*, " + StokAdlari + " FROM DEPOLAR_ARASI_SIPARISLER s LEFT JOIN STOKLAR st ON st.sto_kod = s.ssip_stok_kod " +
                                  "WHERE s.ssip_evrakno_seri = @seri AND s.ssip_evrakno_sira = @sira ORDER BY s.ssip_satirno";
                SeriSira(istek, cmd);
            });

            // Istek: EvrakSeri, EvrakSira. The return request's IADE_TALEPLERI lines.
            Liste(app, vt, "GetIadeTalepSatirlari", (istek, cmd) =>
            {
                cmd.CommandText = "SELECT i.*, IFNULL(st.sto_isim, '') AS sto_isim FROM IADE_TALEPLERI i LEFT JOIN STOKLAR st ON st.sto_kod = i.itlp_stok_kodu " +
                                  "WHERE i.itlp_evrak_seri = @seri AND i.itlp_evrak_sira = @sira ORDER BY i.itlp_satir_no";
                SeriSira(istek, cmd);
            });

            // Istek: CariKodu. One item per return request of the customer.
            Liste(app, vt, "GetIadeTalepleriList", (istek, cmd) =>
            {
                cmd.CommandText = "SELECT itlp_evrak_seri, itlp_evrak_sira, MIN(itlp_tarihi) AS itlp_tarihi, MIN(itlp_teslim_tarihi) AS itlp_teslim_tarihi, " +
                                  "itlp_cari_kodu, SUM(itlp_miktari) AS itlp_miktari, SUM(itlp_teslim_miktari) AS itlp_teslim_miktari " +
                                  "FROM IADE_TALEPLERI WHERE itlp_cari_kodu = @cari GROUP BY itlp_evrak_seri, itlp_evrak_sira ORDER BY itlp_evrak_seri, itlp_evrak_sira";
                cmd.Parameters.AddWithValue("@cari", ServisBilgileri.Metin(istek, "CariKodu"));
            });

            // Istek: cha_guid, cha_recno. The invoice's STOK_HAREKETLERI lines.
            Liste(app, vt, "GetFaturaStokHareketleri", (istek, cmd) =>
            {
                cmd.CommandText = "SELECT * FROM STOK_HAREKETLERI WHERE (sth_fat_uid = @guid OR sth_fat_recid_recno = @recno) ORDER BY sth_satirno";
                Guid.TryParse(ServisBilgileri.Metin(istek, "cha_guid"), out Guid guid);
                cmd.Parameters.AddWithValue("@guid", guid.ToByteArray());
                cmd.Parameters.AddWithValue("@recno", ServisBilgileri.Sayi(istek, "cha_recno"));
            });

            // Istek: NakliyeDepo, HedefDepo. Transfers out of the transport warehouse to the target that are not yet delivered.
            Liste(app, vt, "GetNakliyedekiUrunler", (istek, cmd) =>
            {
                cmd.CommandText = "SELECT * FROM STOK_HAREKETLERI WHERE sth_cikis_depo_no = @nakliye AND sth_giris_depo_no = @hedef " +
                                  "AND sth_nakliye_durumu = 0 ORDER BY sth_evrakno_seri, sth_evrakno_sira, sth_satirno";
                cmd.Parameters.AddWithValue("@nakliye", ServisBilgileri.Sayi(istek, "NakliyeDepo"));
                cmd.Parameters.AddWithValue("@hedef", ServisBilgileri.Sayi(istek, "HedefDepo"));
            });

            // Istek: DosyaTuru (pdf or txt), FormDosyaAdi, EvrakTipi, EvrakSeri, EvrakSira, VerilenTeklifMi. Answers the file's
            // bytes: the saved document filled into the form (EvrakFormu); 404 when no document has that series and number,
            // 415 for another file type.
            app.MapPost("/GenelEvrakIndir", async (HttpContext c) =>
            {
                var (istek, b, con, hata) = await Ac(c, vt);
                if (hata != null)
                    return hata;
                using (con)
                {
                    string tur = ServisBilgileri.Metin(istek, "DosyaTuru").ToLowerInvariant();
                    if (tur != "pdf" && tur != "txt")
                        return Results.Text("Hata : Bu biçimde dosya oluşturulamıyor : " + tur, "text/plain", null, 415);
                    var satirlar = EvrakFormu.Yaz(con, vt.FirmaAdi(b.FirmaID), vt.FormKlasoru, ServisBilgileri.Metin(istek, "FormDosyaAdi"),
                        ServisBilgileri.Metin(istek, "EvrakSeri"), ServisBilgileri.Sayi(istek, "EvrakSira"));
                    if (satirlar == null)
                        return Results.Text("Hata : Evrak bulunamadı", "text/plain", null, 404);
                    byte[] dosya = tur == "pdf" ? PdfYazici.Yaz(satirlar) : System.Text.Encoding.UTF8.GetBytes(string.Join("\n", satirlar) + "\n");
                    return Results.Bytes(dosya, tur == "pdf" ? "application/pdf" : "text/plain");
                }
            });

            // Istek: EvrakSeri, EvrakSira, ProformaSiparis, SiparisTipi. Marks the open order approved by the user.
            Degistir(app, vt, "SiparisOnaylamaOnayla", "siparis_onay", "sip_OnaylayanKulNo = @kulno", "onaylandı");

            // Istek: EvrakSeri, EvrakSira, KapamaNedeniKodu, ProformaSiparis, SiparisTipi. Closes the open order with the reason.
            Degistir(app, vt, "SiparisOnaylamaReddet", "siparis_red", "sip_kapat_fl = 1, sip_kapatmanedenkod = @neden", "reddedildi");
        }

        static void SeriSira(JsonElement istek, SqliteCommand cmd)
        {
            cmd.Parameters.AddWithValue("@seri", ServisBilgileri.Metin(istek, "EvrakSeri"));
            cmd.Parameters.AddWithValue("@sira", ServisBilgileri.Sayi(istek, "EvrakSira"));
        }

        static void Liste(WebApplication app, Veritabani vt, string islem, Action<JsonElement, SqliteCommand> sorgu)
        {
            app.MapPost("/" + islem, async (HttpContext c) =>
            {
                var (istek, b, con, hata) = await Ac(c, vt);
                if (hata != null)
                    return hata;
                using (con)
                {
                    using var cmd = con.CreateCommand();
                    sorgu(istek, cmd);
                    var liste = new List<Dictionary<string, object>>();
                    using var r = cmd.ExecuteReader();
                    while (r.Read())
                    {
                        var satir = new Dictionary<string, object>();
                        // Mikro's columns are never NULL: one the seed leaves empty is left out, and the reader keeps its default.
                        for (int i = 0; i < r.FieldCount; i++)
                            if (!r.IsDBNull(i))
                                satir[r.GetName(i)] = JsonDegeri(r.GetValue(i));
                        liste.Add(satir);
                    }
                    return Results.Text(JsonSerializer.Serialize(liste, ServisBilgileri.Json), "application/json");
                }
            });
        }

        static void Degistir(WebApplication app, Veritabani vt, string islem, string tur, string set, string sonuc)
        {
            app.MapPost("/" + islem, async (HttpContext c) =>
            {
                var (istek, b, con, hata) = await Ac(c, vt);
                if (hata != null)
                    return hata;
                using (con)
                {
                    string seri = ServisBilgileri.Metin(istek, "EvrakSeri");
                    int sira = ServisBilgileri.Sayi(istek, "EvrakSira");
                    string neden = ServisBilgileri.Metin(istek, "KapamaNedeniKodu");
                    using var cmd = con.CreateCommand();
                    cmd.CommandText = "UPDATE SIPARISLER SET " + set + " WHERE @proforma = 0 AND sip_tip = @tip AND sip_evrakno_seri = @seri " +
                                      "AND sip_evrakno_sira = @sira AND sip_kapat_fl = 0 AND sip_OnaylayanKulNo = 0";
                    cmd.Parameters.AddWithValue("@kulno", vt.KullaniciNo(b.KullaniciAdi));
                    cmd.Parameters.AddWithValue("@neden", neden);
                    cmd.Parameters.AddWithValue("@proforma", ServisBilgileri.Mantiksal(istek, "ProformaSiparis") ? 1 : 0);
                    cmd.Parameters.AddWithValue("@tip", ServisBilgileri.Sayi(istek, "SiparisTipi"));
                    cmd.Parameters.AddWithValue("@seri", seri);
                    cmd.Parameters.AddWithValue("@sira", sira);
                    string cevap;
                    if (cmd.ExecuteNonQuery() == 0)
                        cevap = "Hata : Onay bekleyen sipariş bulunamadı : " + seri + "-" + sira;
                    else
                    {
                        vt.GelenKaydet(tur, b.FirmaID, b.MikroDBName, b.KullaniciAdi, 0, seri + "-" + sira + (neden == "" ? "" : " " + neden), null);
                        cevap = "Sipariş " + seri + "-" + sira + " " + sonuc;
                    }
                    return Results.Text(JsonSerializer.Serialize(cevap, ServisBilgileri.Json), "application/json");
                }
            });
        }

        static readonly Regex TarihBicimi = new Regex(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}$");

        /// <summary>A 16-byte BLOB is a Guid, a "yyyy-MM-dd HH:mm:ss" text a date; the rest as SQLite holds it.</summary>
        static object JsonDegeri(object deger)
        {
            if (deger is byte[] b && b.Length == 16)
                return new Guid(b);
            if (deger is string s && TarihBicimi.IsMatch(s))
                return DateTime.ParseExact(s, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return deger;
        }

        static async Task<(JsonElement, ServisBilgileri, SqliteConnection, IResult)> Ac(HttpContext c, Veritabani vt)
        {
            using var doc = await JsonDocument.ParseAsync(c.Request.Body);
            JsonElement kok = doc.RootElement.Clone();
            var b = new ServisBilgileri
            {
                FirmaID = ServisBilgileri.Metin(kok, "FirmaID"),
                MikroDBName = ServisBilgileri.Metin(kok, "MikroDBName"),
                KullaniciAdi = ServisBilgileri.Metin(kok, "KullaniciAdi"),
                Sifre = ServisBilgileri.Metin(kok, "Sifre"),
            };
            JsonElement istek = ServisBilgileri.Ozellik(kok, "Istek") ?? default;
            if (!vt.KullaniciKontrol(b.KullaniciAdi, b.Sifre))
                return (istek, b, null, Results.Text("Hata : Kullanıcı adı veya şifre hatalı", "text/plain", null, 401));
            var con = vt.MikroAc(b.FirmaID, b.MikroDBName);
            if (con == null)
                return (istek, b, null, Results.Text("Hata : Veritabanı bulunamadı", "text/plain", null, 404));
            return (istek, b, con, null);
        }
    }
}
