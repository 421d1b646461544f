/*
 * Sends blocking HTTP GET and POST requests with HttpWebRequest and passes the response body text
 * to a callback. Both requests go through GetWebRequest, get auth and client headers from
 * PlayerPrefs and HttpRequestConfig, and then go to GetResponseStreamByHttpWebRequest. That method
 * reads the body as UTF-8, including error bodies on HTTP error statuses. When an exception
 * reaches a send method, it is logged and the callback gets an empty string. For HTTPS URLs, a
 * process-wide certificate check is installed that passes only certificates with no SSL policy
 * errors.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using UnityEngine;

namespace C_Framework
{
    /// <summary>
    /// 网路请求
    /// </summary>
    public class C_NetworkMgr : C_MonoSingleton<C_NetworkMgr>
    {
        /// <summary>
        /// Used both to encode string POST bodies and to decode every response.
        /// </summary>
        private Encoding m_Encoding = Encoding.UTF8;

        #region Get
        /// <summary>
        /// Runs on the calling thread and blocks until the response is read; the callback fires
        /// before this method returns.
        /// </summary>
        public void SendHttpGet(string url, Action<string> callback)
        {
            try
            {
                HttpWebRequest request = GetWebRequest(url);
                request.Method = "GET";

                request.ContentType = "text/html;charset=UTF-8";
                // A missing "GameToken" entry yields the header value "Bearer " with nothing after
                // it.
                request.Headers["Authorization"] = "Bearer " + PlayerPrefs.GetString("GameToken");
                request.Headers.Add("appVersion", HttpRequestConfig.appVersion);
                request.Headers.Add("channel", HttpRequestConfig.channel);
                GetResponseStreamByHttpWebRequest(request, callback);
            }
            catch (Exception e)
            {
                Debug.LogError(e.Message);
                // The callback gets an empty string on a thrown exception, while an unreadable
                // response from GetResponseStreamByHttpWebRequest gives null.
                callback?.Invoke(string.Empty);
            }
        }
        #endregion
        #region Post
        public void SendHttpPost(string url, string bytesPostData, Action<string> callback)
        {
            // Encodes the string as UTF-8 and sends it through the byte[] overload.
            SendHttpPost(url, m_Encoding.GetBytes(bytesPostData), callback);
        }
        public void SendHttpPost(string url, byte[] postDataStr, Action<string> callback)
        {
            try
            {
                HttpWebRequest request = GetWebRequest(url);
                // A new container for each request, so cookies from one call are not sent on the
                // next.
                CookieContainer cookieContainer = new CookieContainer();
                request.CookieContainer = cookieContainer;

                request.Method = "POST";
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.2; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";
                request.ContentType = "application/json";
                // Set to the byte count before GetRequestStream, because HttpWebRequest fixes the
                // length once the body stream is opened.
                request.ContentLength = postDataStr.Length;
                request.Accept = "application/vnd.twitchtv.v3+json";
                request.Headers.Add("Access-Control-Allow-Origin", "*");
                request.Headers.Add("deviceId", SystemInfo.deviceUniqueIdentifier);

                // Identifiers read from PlayerPrefs; a missing key is sent as an empty header
                // value.
                request.Headers.Add("babyId", PlayerPrefs.GetString("GameBabyID"));
                request.Headers.Add("accountId", PlayerPrefs.GetString("GameAccountID"));

                request.Headers.Add("appVersion", HttpRequestConfig.appVersion);
                request.Headers.Add("channel", HttpRequestConfig.channel);

                request.Headers.Add("Authorization", "Bearer " + PlayerPrefs.GetString("GameToken"));
                // The body stream is written and disposed before GetResponse is called, which is
                // the order HttpWebRequest requires.
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(postDataStr, 0, postDataStr.Length);
                }

                GetResponseStreamByHttpWebRequest(request, callback, cookieContainer);
            }
            catch (Exception e)
            {
                Debug.LogError(e.Message);
                callback?.Invoke(string.Empty);
            }
        }
        #endregion
        /// <summary>
        /// 获取请求
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private HttpWebRequest GetWebRequest(string url)
        {
            HttpWebRequest httpWebRequest = null;
            if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
            {
                httpWebRequest = (WebRequest.Create(url) as HttpWebRequest);
                // ServicePointManager.ServerCertificateValidationCallback is static, so this
                // assignment affects every HTTPS request in the process, not just this one.
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);
                // Requests HTTP/1.0 for HTTPS URLs only; plain HTTP requests keep the default
                // protocol version.
                httpWebRequest.ProtocolVersion = HttpVersion.Version10;
            }
            else
            {
                httpWebRequest = (WebRequest.Create(url) as HttpWebRequest);
            }
            return httpWebRequest;
        }
        /// <summary>
        /// 获取数据流
        /// </summary>
        /// <param name="request"></param>
        /// <param name="callback"></param>
        /// <param name="cookie"></param>
        private void GetResponseStreamByHttpWebRequest(HttpWebRequest request, Action<string> callback, CookieContainer cookie = null)
        {
            Stream responseStream = null;
            StreamReader streamReader = null;
            string receiveResult = null;
            try
            {
                // Blocks until the server replies; a non-WebException thrown here goes up to the
                // caller's catch block.
                HttpWebResponse webResponse = request.GetResponse() as HttpWebResponse;
                if (cookie != null)
                {
                    // Copies the cookies that the container now holds for the response URI onto
                    // the response; this only happens for POST, which passes a container.
                    webResponse.Cookies = cookie.GetCookies(webResponse.ResponseUri);
                }
                responseStream = webResponse.GetResponseStream();
                streamReader = new StreamReader(responseStream, m_Encoding);
                receiveResult = streamReader.ReadToEnd();
            }
            catch (WebException e)
            {
                // A ProtocolError means the server answered with an error status, and its body is
                // still read and returned; other WebException statuses leave the result null.
                if (e.Status == WebExceptionStatus.ProtocolError)
                {
                    responseStream = (e.Response as HttpWebResponse).GetResponseStream();
                    streamReader = new StreamReader(responseStream, m_Encoding);
                    receiveResult = streamReader.ReadToEnd();
                }
            }
            finally
            {
                // The reader and stream are closed whether reading succeeded, failed or was
                // skipped.
                if (streamReader != null)
                {
                    streamReader.Close();
                }
                if (responseStream != null)
                {
                    responseStream.Close();
                }
            }
            // Called exactly once per request from this method, with the body text or null.
            callback?.Invoke(receiveResult);
        }

        /// <summary>
        /// 验证服务器证书
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="certificate"></param>
        /// <param name="chain"></param>
        /// <param name="errors"></param>
        /// <returns></returns>
        private bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            // Accepts a server certificate only when the SSL policy check reported no errors.
            return errors == SslPolicyErrors.None;
        }
    }
}
