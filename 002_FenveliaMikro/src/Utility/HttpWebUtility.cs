using System.Net;

namespace Fenvelia.Mikro.Utility
{
    /// <summary>
    /// GET and POST requests that hand back the server's response also when its status is not a
    /// success, so callers read StatusCode themselves. A failure with no response (no connection,
    /// time-out) is thrown as the WebException it is.
    /// </summary>
    public static class HttpWebUtility
    {
        public static HttpWebResponse GetWebResponseGet(string url, bool keepAlive, string acceptEncoding, int timeout, int readWriteTimeout)
        {
            HttpWebRequest request = CreateRequest(url, "GET", keepAlive, acceptEncoding, timeout, readWriteTimeout);
            return GetResponse(request);
        }

        public static HttpWebResponse GetWebResponsePost(string url, byte[] data, bool keepAlive, string acceptEncoding, int timeout, int readWriteTimeout, string contentType = "application/octet-stream")
        {
            HttpWebRequest request = CreateRequest(url, "POST", keepAlive, acceptEncoding, timeout, readWriteTimeout);
            request.ContentType = contentType;
            request.ContentLength = data.Length;
            using (var stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
            return GetResponse(request);
        }

        public static HttpWebResponse GetWebResponsePost(string url, string data, bool keepAlive, string acceptEncoding, int timeout, int readWriteTimeout, string contentType = "application/octet-stream")
        {
            return GetWebResponsePost(url, System.Text.Encoding.UTF8.GetBytes(data), keepAlive, acceptEncoding, timeout, readWriteTimeout, contentType);
        }

        private static HttpWebRequest CreateRequest(string url, string method, bool keepAlive, string acceptEncoding, int timeout, int readWriteTimeout)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.KeepAlive = keepAlive;
            request.Timeout = timeout;
            request.ReadWriteTimeout = readWriteTimeout;
            // Asking for "gzip, deflate" lets the server pack its answer; it is unpacked here, so
            // callers read plain text.
            if (!string.IsNullOrEmpty(acceptEncoding))
            {
                request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            }
            return request;
        }

        private static HttpWebResponse GetResponse(HttpWebRequest request)
        {
            try
            {
                return (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse)
            {
                return (HttpWebResponse)ex.Response;
            }
        }
    }
}
