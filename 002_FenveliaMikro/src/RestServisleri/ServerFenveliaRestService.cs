/*
 * Sends requests to HTTP servers synchronously and reports request failures through a result
 * object rather than by throwing. Each method builds its request, cancels a
 * CancellationTokenSource after the given timeout and blocks on the task's Result; a caught
 * exception becomes HasError plus that exception's message. FirmaKurulum, GetServisBilgileri and
 * GetStringResponse exchange JSON or text. The three V16_ methods post a BinaryWriter body to the
 * supplied service address, read the gzip reply fully through UseStreamDotReadMethod, skip its
 * first 27 bytes and expect a success boolean before the payload. One HttpClient is shared by all
 * calls on an instance.
 */
using Fenvelia.Mikro.TablolarV16;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace Fenvelia.Mikro.RestServisleri
{
    public class ServerFenveliaRestService : IServerFenveliaRestService
    {
        /// <summary>
        /// Created once in the constructor and reused by every request. Its handler decompresses
        /// responses that arrive gzip content-encoded.
        /// </summary>
        HttpClient _client;

        /// <summary>
        /// Read only by FirmaKurulum. For a list of plain strings, camel casing has no effect, and
        /// indentation only adds whitespace.
        /// </summary>
        JsonSerializerOptions _serializerOptions;

        public ServerFenveliaRestService()
        {
            _client = new HttpClient(new HttpClientHandler() { AutomaticDecompression = DecompressionMethods.GZip });
            // Every request sent through this client advertises gzip support.
            _client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));

            _serializerOptions = new JsonSerializerOptions
            {
                PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
                WriteIndented = true
            };
        }

        /// <summary>
        /// Posts the ID, setup password and device ID as a four-element JSON array whose fourth
        /// element is empty. The raw response body becomes the single entry of ReturnList. A
        /// non-success status adds nothing and leaves HasError false, so an empty list with no
        /// error also means no answer.
        /// </summary>
        public RestReturnStringList FirmaKurulum(string FirmaID, string KurulumSifresi, string DeviceID, TimeSpan Timeout)
        {
            RestReturnStringList ret = new RestReturnStringList();

            Uri uri = new Uri("http://server.example/FirmaKurulum");
            var request = new List<string>(new string[] { FirmaID, KurulumSifresi, DeviceID, "" });
            StringContent content = new StringContent(JsonSerializer.Serialize(request, _serializerOptions), Encoding.UTF8, "application/json");

            HttpResponseMessage response = null;
            try
            {
                CancellationTokenSource cts = new CancellationTokenSource();
                // Once Timeout elapses the token cancels the pending request. Whichever catch
                // block takes the resulting exception, HasError is set.
                cts.CancelAfter(Timeout);
                // Result blocks the calling thread until the response is received or the token
                // cancels.
                response = _client.PostAsync(uri, content, cts.Token).Result;
                if (response.IsSuccessStatusCode)
                {
                    var data = response.Content.ReadAsStringAsync().Result;
                    ret.ReturnList.Add(data);
                }
            }
            catch (TaskCanceledException ex)
            {
                ret.HasError = true;
                ret.ErrorMessage = ex.Message;
            }
            catch (HttpRequestException ex)
            {
                ret.HasError = true;
                ret.ErrorMessage = ex.Message;
            }
            catch (Exception ex)
            {
                ret.HasError = true;
                ret.ErrorMessage = ex.Message;
            }

            return ret;
        }

        /// <summary>
        /// Fetches service info for FirmaID as a JSON string array and parses it with
        /// Newtonsoft.Json. A non-success status, or a body starting with "Hata", leaves ReturnList
        /// empty and HasError false. Only exceptions, including malformed JSON, set HasError.
        /// </summary>
        public RestReturnStringList GetServisBilgileri(string FirmaID, TimeSpan Timeout)
        {
            RestReturnStringList ret = new RestReturnStringList();

            Uri uri = new Uri("http://server.example/GetServisBilgileri/" + FirmaID);

            try
            {
                CancellationTokenSource cts = new CancellationTokenSource();
                cts.CancelAfter(Timeout);
                var response = _client.GetAsync(uri, cts.Token).Result;
                if (response.IsSuccessStatusCode)
                {
                    var data = response.Content.ReadAsStringAsync().Result;
                    if (!data.StartsWith("Hata"))
                    {
                        ret.ReturnList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(data);
                    }
                }
            }
            catch (TaskCanceledException ex)
            {
                ret.HasError = true;
                ret.ErrorMessage = ex.Message;
            }
            catch (HttpRequestException ex)
            {
                ret.HasError = true;
                ret.ErrorMessage = ex.Message;
            }
            catch (Exception ex)
            {
                ret.HasError = true;
                ret.ErrorMessage = ex.Message;
            }

            return ret;
        }

        /// <summary>
        /// Asks the service for the structure of every listed table in one request and returns one
        /// string per table, in the list's order. The body holds the user name and encrypted
        /// password as length-prefixed strings, then the table count as an Int32 and each TabloAdi.
        /// For two tables, the reply after the skipped bytes is true followed by two strings.
        /// </summary>
        public RestReturnStringList V16_GetTabloYapisiTopluV2(string servis_adresi, string FirmaID, string MikroDBName, string KullaniciAdi, string EncryptedSifre, List<TabloV16> V16_guncellenecektablolar, TimeSpan Timeout)
        {
            RestReturnStringList ret = new RestReturnStringList();

            // The Uri and the request body are built before the try. An invalid address or a null
            // name therefore throws to the caller instead of producing an error result.
            Uri uri = new Uri("http://" + servis_adresi + "/V16_GetTabloYapisiTopluV2/" + FirmaID + "/" + MikroDBName);

            MemoryStream responseMS = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(responseMS);
            bw.Write(KullaniciAdi);
            bw.Write(EncryptedSifre);
            // The count precedes the names so the receiver knows how many strings follow.
            bw.Write(V16_guncellenecektablolar.Count); foreach (var item in V16_guncellenecektablolar) bw.Write(item.TabloAdi);

            ByteArrayContent content = new ByteArrayContent(responseMS.ToArray());
            HttpResponseMessage response = null;
            try
            {
                CancellationTokenSource cts = new CancellationTokenSource();
                cts.CancelAfter(Timeout);
                response = _client.PostAsync(uri, content, cts.Token).Result;
                if (response.IsSuccessStatusCode)
                {
                    var hasStream = response.Content.ReadAsStreamAsync();
                    // The body itself is read as gzip data. Disposing the GZipStream also disposes
                    // the response stream beneath it.
                    using (Stream decompressedStream = new GZipStream(hasStream.Result, CompressionMode.Decompress))
                    {
                        byte[] data = UseStreamDotReadMethod(decompressedStream);
                        // The first 27 bytes of the decompressed data are dropped before parsing.
                        // A reply shorter than 27 bytes makes this length negative, which throws,
                        // and the catch blocks then set HasError.
                        byte[] newArray = new byte[data.Length - 27];
                        Buffer.BlockCopy(data, 27, newArray, 0, data.Length - 27);
                        BinaryReader br = new BinaryReader(new MemoryStream(newArray));
                        // A false flag sets HasError with an empty message. On true, exactly one
                        // string is read per requested table, so a reply with fewer strings throws
                        // EndOfStreamException and is caught.
                        if (br.ReadBoolean())
                            foreach (var item in V16_guncellenecektablolar)
                                ret.ReturnList.Add(br.ReadString());
                        else
                        {
                            ret.HasError = true;
                            ret.ErrorMessage = "";
                        }
                    }
                }
            }
            catch (TaskCanceledException ex)
            {
                ret.HasError = true;
                ret.ErrorMessage = ex.Message;
            }
            catch (HttpRequestException ex)
            {
                ret.HasError = true;
                ret.ErrorMessage = ex.Message;
            }
            catch (Exception ex)
            {
                ret.HasError = true;
                ret.ErrorMessage = ex.Message;
            }

            return ret;
        }

        /// <summary>
        /// The service's row count of each table, written into its OnlineKayitSayisi. Same
        /// envelope as V16_GetTabloYapisiTopluV2; one Int32 per table follows the boolean.
        /// </summary>
        public RestReturnString V16_GetTabloKayitSayilariV2(string servis_adresi, string FirmaID, string MikroDBName, string KullaniciAdi, string EncryptedSifre, List<TabloV16> tablolar, TimeSpan Timeout)
        {
            RestReturnString ret = new RestReturnString();

            Uri uri = new Uri("http://" + servis_adresi + "/V16_GetTabloKayitSayilariV2/" + FirmaID + "/" + MikroDBName);

            // As in V16_GetTabloYapisiTopluV2, the Uri and body are built outside the try, so
            // errors here reach the caller.
            MemoryStream responseMS = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(responseMS);
            bw.Write(KullaniciAdi);
            bw.Write(EncryptedSifre);
            bw.Write(tablolar.Count); foreach (var item in tablolar) bw.Write(item.TabloAdi);

            ByteArrayContent content = new ByteArrayContent(responseMS.ToArray());
            try
            {
                CancellationTokenSource cts = new CancellationTokenSource();
                cts.CancelAfter(Timeout);
                HttpResponseMessage response = _client.PostAsync(uri, content, cts.Token).Result;
                if (response.IsSuccessStatusCode)
                {
                    using (Stream decompressedStream = new GZipStream(response.Content.ReadAsStreamAsync().Result, CompressionMode.Decompress))
                    {
                        byte[] data = UseStreamDotReadMethod(decompressedStream);
                        // Reads the data in place from offset 27 without copying it. A reply under
                        // 27 bytes makes the MemoryStream constructor throw, and the catch below
                        // handles it.
                        BinaryReader br = new BinaryReader(new MemoryStream(data, 27, data.Length - 27));
                        // Counts are assigned in the order of tablolar, and Return stays empty on
                        // success because the results live in the TabloV16 objects. If the stream
                        // ends partway, tables before that point keep their new counts even though
                        // HasError is set.
                        if (br.ReadBoolean())
                            foreach (var item in tablolar)
                                item.OnlineKayitSayisi = br.ReadInt32();
                        else
                            ret.HasError = true;
                    }
                }
                else
                    ret.HasError = true;
            }
            catch (Exception ex)
            {
                ret.HasError = true;
                ret.ErrorMessage = ex.Message;
            }

            return ret;
        }

        /// <summary>
        /// The rows of a table, asked for the device's own columns of it. Same envelope as
        /// V16_GetTabloYapisiTopluV2 (gzip, 27 bytes to skip, then a boolean); the rows follow as an
        /// Int32 count and per row one tagged value per column: 0 null, 1 Int64, 2 Double, 3 String,
        /// 4 Int32 length and bytes.
        /// </summary>
        public RestReturnTabloVerileri V16_GetTabloVerileriV2(string servis_adresi, string FirmaID, string MikroDBName, string KullaniciAdi, string EncryptedSifre, TabloV16 tablo, TimeSpan Timeout)
        {
            RestReturnTabloVerileri ret = new RestReturnTabloVerileri();

            Uri uri = new Uri("http://" + servis_adresi + "/V16_GetTabloVerileriV2/" + FirmaID + "/" + MikroDBName);

            MemoryStream requestMS = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(requestMS);
            bw.Write(KullaniciAdi);
            bw.Write(EncryptedSifre);
            bw.Write(tablo.TabloAdi);
            // Columns are requested by FieldAdi in Fieldlar order. Each returned row is read back
            // with one value per entry in Fieldlar, so the request and the parsing follow the same
            // list.
            bw.Write(tablo.Fieldlar.Count); foreach (var item in tablo.Fieldlar) bw.Write(item.FieldAdi);

            try
            {
                CancellationTokenSource cts = new CancellationTokenSource();
                cts.CancelAfter(Timeout);
                HttpResponseMessage response = _client.PostAsync(uri, new ByteArrayContent(requestMS.ToArray()), cts.Token).Result;
                if (!response.IsSuccessStatusCode)
                {
                    ret.HasError = true;
                    // The status code's enum name, such as NotFound, becomes the message.
                    ret.ErrorMessage = response.StatusCode.ToString();
                    return ret;
                }
                using (Stream decompressedStream = new GZipStream(response.Content.ReadAsStreamAsync().Result, CompressionMode.Decompress))
                {
                    byte[] data = UseStreamDotReadMethod(decompressedStream);
                    BinaryReader br = new BinaryReader(new MemoryStream(data, 27, data.Length - 27));
                    if (!br.ReadBoolean())
                    {
                        ret.HasError = true;
                        // A false flag returns no rows and leaves ErrorMessage empty.
                        return ret;
                    }
                    // A count of zero or less skips the loop and yields no rows.
                    int satir_sayisi = br.ReadInt32();
                    for (int i = 0; i < satir_sayisi; i++)
                    {
                        object[] satir = new object[tablo.Fieldlar.Count];
                        for (int j = 0; j < satir.Length; j++)
                        {
                            // For example, tag 1 followed by eight bytes gives a long, and tag 4
                            // followed by the Int32 3 and three bytes gives a byte[3]. Tag 0 or
                            // any unlisted tag stores null and reads nothing further for that
                            // column.
                            switch (br.ReadByte())
                            {
                                case 1: satir[j] = br.ReadInt64(); break;
                                case 2: satir[j] = br.ReadDouble(); break;
                                case 3: satir[j] = br.ReadString(); break;
                                case 4: satir[j] = br.ReadBytes(br.ReadInt32()); break;
                                default: satir[j] = null; break;
                            }
                        }
                        // Rows already added remain if a later read throws. The catch sets
                        // HasError but does not clear Satirlar.
                        ret.Satirlar.Add(satir);
                    }
                }
            }
            catch (Exception ex)
            {
                ret.HasError = true;
                ret.ErrorMessage = ex.Message;
            }

            return ret;
        }

        /// <summary>
        /// Fetches any absolute URI as text. A body starting with "Hata" counts as an error and
        /// becomes ErrorMessage. A non-success status returns HasError false with an empty Return.
        /// An invalid uri_string throws from the Uri constructor before the try, so that exception
        /// reaches the caller.
        /// </summary>
        public RestReturnString GetStringResponse(string uri_string, TimeSpan timeout)
        {
            RestReturnString rets = new RestReturnString();

            Uri uri = new Uri(uri_string);
            try
            {
                CancellationTokenSource cts = new CancellationTokenSource();
                cts.CancelAfter(timeout);
                var response = _client.GetAsync(uri, cts.Token).Result;
                if (response.IsSuccessStatusCode)
                {
                    var data = response.Content.ReadAsStringAsync().Result;
                    if (data.StartsWith("Hata"))
                    {
                        rets.HasError = true;
                        rets.ErrorMessage = data;
                    }
                    else
                        rets.Return = data;
                }
            }
            catch (TaskCanceledException ex)
            {
                rets.HasError = true;
                rets.ErrorMessage = ex.Message;
            }
            catch (HttpRequestException ex)
            {
                rets.HasError = true;
                rets.ErrorMessage = ex.Message;
            }
            catch (Exception ex)
            {
                rets.HasError = true;
                rets.ErrorMessage = ex.Message;
            }

            return rets;
        }

        #region GzipHelpers

        /// <summary>
        /// Reads the stream to its end in 32-byte chunks, keeping only the charsRead bytes each
        /// Read returns, so short reads from a GZipStream are handled. The whole body ends up in
        /// memory as one array.
        /// </summary>
        public byte[] UseStreamDotReadMethod(Stream stream)
        {
            List<byte> bytes = new List<byte>();
            byte[] buffer = new byte[32];
            int charsRead;
            while ((charsRead = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                bytes.AddRange(buffer.Take(charsRead));
            }
            return bytes.ToArray();
        }

        #endregion
    }
}
