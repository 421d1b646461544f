/*
 * Runs one HTTP GET, POST or PUT at a time on a background thread and reports progress to an
 * HttpStateCB listener. A public request method stores the URL, listener and body in fields, marks
 * the object DOWNLOADING and starts a thread on the matching private Proc method. That method
 * builds the request, adds headers read from the HttpsConfig singleton, reads the whole response
 * as UTF-8 into m_httpData and notifies DOWNLOADING, then FINISHED or ERROR. Listeners fetch the
 * body with GetHttpData after the FINISHED notice. Every call reuses the same fields, so an object
 * takes a new request only once the previous one has left DOWNLOADING.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Text;
using LitJson;

public class HttpProc
{
    /// <summary>
    /// Listener told of each state change; it is called on the worker thread that runs the request,
    /// not on the thread that started it.
    /// </summary>
    public interface HttpStateCB
    {
        void httpStateNotify(HttpState state);
    }

    public enum HttpState
    {
        E_HTTP_STATE_IDLE = 0,
        E_HTTP_STATE_DOWNLOADING,
        E_HTTP_STATE_ERROR,
        E_HTTP_STATE_DOWNLOAD_FINISHED,
        E_HTTP_STATE_MAX,
    }

    /// <summary>
    /// The fields below are written by the request methods on the caller's thread and read by the
    /// Proc methods on the worker thread; each new request overwrites them.
    /// </summary>
    HttpWebRequest m_httpWebRequest;
    /// <summary>
    /// Guard for the request methods: while it reads DOWNLOADING, new requests are dropped without
    /// any notice to their listener.
    /// </summary>
    HttpState m_myHttpState = HttpState.E_HTTP_STATE_IDLE;
    HttpStateCB m_httpStateCB = null;
    string m_myUrl;
    /// <summary>
    /// Whole response body of the last successful request; a later failed request leaves the
    /// previous body here.
    /// </summary>
    string m_httpData;
    /// <summary>
    /// Body for POST and PUT; null sends a zero-length request with nothing written. GET does not
    /// read it, although it keeps the value from an earlier call.
    /// </summary>
    byte[] m_postData;

    public HttpProc()
    {

    }

    /// <summary>
    /// Returns the body of the most recent successful request, or null before any has succeeded; it
    /// is meaningful once FINISHED has been notified.
    /// </summary>
    public string GetHttpData()
    {
        return m_httpData;
    }

    /// <summary>
    /// Worker-thread body for GET. The state and DOWNLOADING notice come before the try, so a
    /// listener hears DOWNLOADING before the final ERROR or FINISHED; any exception inside the try
    /// ends in ERROR.
    /// </summary>
    private void HttpGetProc()
    {
        m_httpWebRequest = (HttpWebRequest)WebRequest.Create(m_myUrl);
        // The certificate callback is stored on the process-wide ServicePointManager, so it
        // applies to every HTTPS request in the process, not just this one.
        ServicePointManager.ServerCertificateValidationCallback = CheckValidationResult;
        m_myHttpState = HttpState.E_HTTP_STATE_DOWNLOADING;

        if (m_httpStateCB != null)
        {
            m_httpStateCB.httpStateNotify(HttpState.E_HTTP_STATE_DOWNLOADING);
        }

        try
        {
            m_httpWebRequest.Method = "GET";
            m_httpWebRequest.ContentType = "text/html;charset=UTF-8";
            // Token, app version and channel are read from HttpsConfig when the worker thread
            // runs, not when the request was made.
            m_httpWebRequest.Headers["Authorization"] = "Bearer " + Singleton<HttpsConfig>.GetInstance().httpsToken;
            m_httpWebRequest.Headers.Add("appVersion", Singleton<HttpsConfig>.GetInstance().appVersion);
            m_httpWebRequest.Headers.Add("channel", Singleton<HttpsConfig>.GetInstance().channel);
            // GetResponse throws WebException for non-success status codes, so those reach the
            // catch and end as ERROR with no body stored.
            using (WebResponse response = m_httpWebRequest.GetResponse())
            using (Stream responseStream = response.GetResponseStream())
            using (StreamReader sr = new StreamReader(responseStream, Encoding.UTF8))
            {
                m_httpData = sr.ReadToEnd();
            }
            // State changes before the notice, so a new request started from inside the callback
            // passes the DOWNLOADING guard.
            m_myHttpState = HttpState.E_HTTP_STATE_DOWNLOAD_FINISHED;

            if (m_httpStateCB != null)
            {
                m_httpStateCB.httpStateNotify(HttpState.E_HTTP_STATE_DOWNLOAD_FINISHED);
            }
        }
        catch (Exception ex)
        {
            m_myHttpState = HttpState.E_HTTP_STATE_ERROR;

            if (m_httpStateCB != null)
            {
                m_httpStateCB.httpStateNotify(HttpState.E_HTTP_STATE_ERROR);
            }
        }
    }

    /// <summary>
    /// Same flow as HttpGetProc, but with JSON and device headers, and it writes m_postData to the
    /// request stream before reading the response.
    /// </summary>
    private void HttpPostProc()
    {
        m_httpWebRequest = (HttpWebRequest)WebRequest.Create(m_myUrl);
        ServicePointManager.ServerCertificateValidationCallback = CheckValidationResult;
        m_myHttpState = HttpState.E_HTTP_STATE_DOWNLOADING;

        if (m_httpStateCB != null)
        {
            m_httpStateCB.httpStateNotify(HttpState.E_HTTP_STATE_DOWNLOADING);
        }

        try
        {
            m_httpWebRequest.Method = "POST";
            m_httpWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.2; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";
            m_httpWebRequest.ContentType = "application/json";
            // ContentLength must match the bytes written below. Example: a 37-byte JSON body sets
            // 37 and exactly 37 bytes are written; with null data it is 0 and the stream is not
            // opened.
            m_httpWebRequest.ContentLength = (m_postData == null ? 0 : m_postData.Length);
            m_httpWebRequest.Accept = "application/vnd.twitchtv.v3+json";
            m_httpWebRequest.Headers.Add("Access-Control-Allow-Origin", "*");
            m_httpWebRequest.Headers.Add("deviceId", Singleton<HttpsConfig>.GetInstance().deviceID);
            m_httpWebRequest.Headers.Add("appVersion", Singleton<HttpsConfig>.GetInstance().appVersion);
            m_httpWebRequest.Headers.Add("channel", Singleton<HttpsConfig>.GetInstance().channel);
            m_httpWebRequest.Headers.Add("Authorization", "Bearer " + Singleton<HttpsConfig>.GetInstance().httpsToken);
            if (m_postData != null)
            {
                // Disposing the request stream completes the upload, and it has to happen before
                // GetResponse is called.
                using (Stream httpwebrequest = m_httpWebRequest.GetRequestStream())
                {
                    httpwebrequest.Write(m_postData, 0, m_postData.Length);
                }
            }
            using (WebResponse response = m_httpWebRequest.GetResponse())
            using (Stream responseStream = response.GetResponseStream())
            using (StreamReader sr = new StreamReader(responseStream, Encoding.UTF8))
            {
                m_httpData = sr.ReadToEnd();
            }
            m_myHttpState = HttpState.E_HTTP_STATE_DOWNLOAD_FINISHED;

            if (m_httpStateCB != null)
            {
                m_httpStateCB.httpStateNotify(HttpState.E_HTTP_STATE_DOWNLOAD_FINISHED);
            }
        }
        catch (Exception ex)
        {
            m_myHttpState = HttpState.E_HTTP_STATE_ERROR;

            if (m_httpStateCB != null)
            {
                m_httpStateCB.httpStateNotify(HttpState.E_HTTP_STATE_ERROR);
            }
        }

    }

    /// <summary>
    /// PUT counterpart of HttpPostProc with the same headers and body handling; only the method
    /// string differs.
    /// </summary>
    private void HttpPutProc()
    {
        m_httpWebRequest = (HttpWebRequest)WebRequest.Create(m_myUrl);
        ServicePointManager.ServerCertificateValidationCallback = CheckValidationResult;
        m_myHttpState = HttpState.E_HTTP_STATE_DOWNLOADING;

        if (m_httpStateCB != null)
        {
            m_httpStateCB.httpStateNotify(HttpState.E_HTTP_STATE_DOWNLOADING);
        }

        try
        {
            m_httpWebRequest.Method = "PUT";
            m_httpWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.2; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";
            m_httpWebRequest.ContentType = "application/json";
            m_httpWebRequest.ContentLength = (m_postData == null ? 0 : m_postData.Length);
            m_httpWebRequest.Accept = "application/vnd.twitchtv.v3+json";
            m_httpWebRequest.Headers.Add("Access-Control-Allow-Origin", "*");
            m_httpWebRequest.Headers.Add("deviceId", Singleton<HttpsConfig>.GetInstance().deviceID);
            m_httpWebRequest.Headers.Add("appVersion", Singleton<HttpsConfig>.GetInstance().appVersion);
            m_httpWebRequest.Headers.Add("channel", Singleton<HttpsConfig>.GetInstance().channel);
            m_httpWebRequest.Headers.Add("Authorization", "Bearer " + Singleton<HttpsConfig>.GetInstance().httpsToken);
            if (m_postData != null)
            {
                using (Stream httpwebrequest = m_httpWebRequest.GetRequestStream())
                {
                    httpwebrequest.Write(m_postData, 0, m_postData.Length);
                }
            }
            using (WebResponse response = m_httpWebRequest.GetResponse())
            using (Stream responseStream = response.GetResponseStream())
            using (StreamReader sr = new StreamReader(responseStream, Encoding.UTF8))
            {
                m_httpData = sr.ReadToEnd();
            }
            m_myHttpState = HttpState.E_HTTP_STATE_DOWNLOAD_FINISHED;

            if (m_httpStateCB != null)
            {
                m_httpStateCB.httpStateNotify(HttpState.E_HTTP_STATE_DOWNLOAD_FINISHED);
            }
        }
        catch (Exception ex)
        {
            m_myHttpState = HttpState.E_HTTP_STATE_ERROR;

            if (m_httpStateCB != null)
            {
                m_httpStateCB.httpStateNotify(HttpState.E_HTTP_STATE_ERROR);
            }
        }
    }

    /// <summary>
    /// Starts a GET unless one is running. The fields and the DOWNLOADING state are set on the
    /// calling thread before the thread starts, so a second call made straight after is turned away
    /// rather than overwriting the URL.
    /// </summary>
    public void HttpGetRequest(string url, HttpStateCB cb)
    {
        if (m_myHttpState != HttpState.E_HTTP_STATE_DOWNLOADING)
        {
            m_myUrl = url;
            m_httpStateCB = cb;
            m_myHttpState = HttpState.E_HTTP_STATE_DOWNLOADING;
            ThreadStart ts = new ThreadStart(HttpGetProc);
            Thread t = new Thread(ts);
            t.Start();
        }
    }

    public bool CheckIsHttps(string url)
    {
        if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
            return true;
        else
            return false;
    }

    /// <summary>
    /// Accepts a server certificate only when the framework reports no policy errors; a name
    /// mismatch, a chain error or a missing certificate fails the TLS handshake, and through the
    /// catch the request ends in ERROR.
    /// </summary>
    private static bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
    {
        return errors == SslPolicyErrors.None;
    }

    /// <summary>
    /// Same guard as HttpGetRequest. postData is kept by reference, so changing the array before
    /// the worker writes it changes what is sent.
    /// </summary>
    public void HttpPostRequest(string url, HttpStateCB cb, byte[] postData)
    {
        if (m_myHttpState != HttpState.E_HTTP_STATE_DOWNLOADING)
        {
            m_myUrl = url;
            m_httpStateCB = cb;
            m_postData = postData;
            m_myHttpState = HttpState.E_HTTP_STATE_DOWNLOADING;
            ThreadStart ts = new ThreadStart(HttpPostProc);
            Thread t = new Thread(ts);
            t.Start();
        }
    }

    /// <summary>
    /// PUT counterpart of HttpPostRequest, with the same guard and the same stored body.
    /// </summary>
    public void HttpPutRequest(string url, HttpStateCB cb, byte[] postData)
    {
        if (m_myHttpState != HttpState.E_HTTP_STATE_DOWNLOADING)
        {
            m_myUrl = url;
            m_httpStateCB = cb;
            m_postData = postData;
            m_myHttpState = HttpState.E_HTTP_STATE_DOWNLOADING;
            ThreadStart ts = new ThreadStart(HttpPutProc);
            Thread t = new Thread(ts);
            t.Start();
        }
    }
}
