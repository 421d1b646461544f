/*
 * Queues HTTP requests made by game code and delivers their results through HttpDoneCallback
 * delegates on the thread that calls Update. Each request gets its own HttpInterface, which owns
 * an HttpProc and records the state the worker thread reports. HttpRequest drops a request whose
 * callback and URL match one still pending, and otherwise puts the new entry on an add list. Each
 * Update moves added entries into the active list, calls Finish or Failed for entries in a final
 * state, and removes those along with any flagged as cancelled. Cancelling only sets a flag, so
 * the background request still runs but its callback is skipped.
 */
using System;
using System.Collections.Generic;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using LitJson;

public class HttpsLite : Singleton<HttpsLite>
{
    /// <summary>
    /// One request: turns HttpProc notifications into a state field that the polling loop reads,
    /// and holds the game's callback until that loop invokes it.
    /// </summary>
    public class HttpInterface : HttpProc.HttpStateCB
    {
        /// <summary>
        /// Cancel flag set by ClearHttpRequest or CancelHttpRequest; HttpCheck then drops the entry
        /// without calling back, even if the download finished.
        /// </summary>
        public bool m_removed;
        public string URL;

        public int requestID;
    
        HttpDoneCallback m_httpCallback;
        HttpProc m_http = new HttpProc();
        string m_httpData;
        public HttpProc.HttpState m_httpState;

        public HttpDoneCallback HttpCallBack
        {
            set
            {
                m_httpCallback = value;
            }
            get
            {
                return m_httpCallback;
            }
        }

        /// <summary>
        /// Runs on the worker thread. The body is copied before m_httpState changes, which is the
        /// order HttpCheck depends on when it sees FINISHED and calls Finish.
        /// </summary>
        public void httpStateNotify(HttpProc.HttpState state)
        {
            if (state == HttpProc.HttpState.E_HTTP_STATE_DOWNLOAD_FINISHED)
            {
                m_httpData = m_http.GetHttpData();
            }

            m_httpState = state;
        }

        public void Finish()
        {
            if (m_httpCallback != null)
                m_httpCallback(m_httpData, m_httpState);
        }

        /// <summary>
        /// Passes null instead of any stored body, so a caller recognises failure by the null data
        /// together with the ERROR state.
        /// </summary>
        public void Failed()
        {
            if (m_httpCallback != null)
                m_httpCallback(null, m_httpState);
        }

        /// <summary>
        /// The method must be exactly "GET", "PUT" or "POST", case-sensitive. GET ignores postData,
        /// and any other string starts nothing, leaving the entry IDLE in the lists until it is
        /// cancelled or cleared.
        /// </summary>
        public void Request(string url, byte[] postData, string method)
        {
            URL = url;

            if (method == "GET")
            {
                m_http.HttpGetRequest(url, this);
            }
            else if (method == "PUT")
            {
                m_http.HttpPutRequest(url, this, postData);
            }
            else if (method == "POST")
            {
                m_http.HttpPostRequest(url, this, postData);
            }
        }
    }

    int m_httpRequestNum = 0;
    List<HttpInterface> m_https = new List<HttpInterface>();
    List<HttpInterface> m_httpAddList = new List<HttpInterface>();
    List<HttpInterface> m_httpRemoveList = new List<HttpInterface>();

    public override void Init()
    {
        base.Init();
    }

    public override void UnInit()
    {
        base.UnInit();
    }
   
    public void HttpGetRequest(string url, HttpDoneCallback callback)
    {
        HttpRequest(url, callback, null, "GET");
    }

    public void HttpPutRequest(string url, HttpDoneCallback callback, byte[] postData)
    {
        HttpRequest(url, callback, postData, "PUT");
    }

    public void HttpPostRequest(string url, HttpDoneCallback callback, byte[] postData)
    {
        HttpRequest(url, callback, postData, "POST");
    }

    /// <summary>
    /// A callback already registered for the same URL, whether still in the add list or already
    /// active, makes this call a no-op, so repeated requests from one listener collapse into one
    /// reply. A null callback never matches, so requests without a callback are not deduplicated.
    /// </summary>
    void HttpRequest(string url, HttpDoneCallback callback, byte[] postData, string method)
    {
        for (int i = 0, count = m_httpAddList.Count; i < count; ++i)
        {
            if (m_httpAddList[i].HttpCallBack != null && m_httpAddList[i].HttpCallBack == callback &&
                m_httpAddList[i].URL.Equals(url))
            {
                //相同
                return;
            }
        }

        for (int i = 0, count = m_https.Count; i < count; ++i)
        {
            if (m_https[i].HttpCallBack != null && m_https[i].HttpCallBack == callback &&
                m_https[i].URL.Equals(url))
            {
                //相同
                return;
            }
        }

        // requestID is the live count including this request: with two pending, the new one gets
        // 3.
        ++m_httpRequestNum;

        HttpInterface http = new HttpInterface();
        http.HttpCallBack = callback;
        http.requestID = m_httpRequestNum;
        // Goes to the add list rather than m_https, so a request made inside a callback during
        // HttpCheck does not alter m_https while that loop runs.
        m_httpAddList.Add(http);
        http.Request(url, postData, method);
    }

    public void Update(float deltaTime)
    {
        HttpCheck(deltaTime);
    }

    /// <summary>
    /// Each tick merges new entries, scans the active ones, then removes. Removal goes through a
    /// separate list so m_https is not changed inside its own loop; entries still DOWNLOADING or
    /// IDLE stay for a later tick.
    /// </summary>
    private void HttpCheck(float deltaTime)
    {
        for (int i = 0, count = m_httpAddList.Count; i < count; ++i)
        {
            m_https.Add(m_httpAddList[i]);
        }
        m_httpAddList.Clear();

        for (int i = 0, count = m_https.Count; i < count; ++i)
        {
            HttpInterface http = m_https[i];

            if (http.m_removed)
            {
                m_httpRemoveList.Add(http);
            }
            else if (http.m_httpState == HttpProc.HttpState.E_HTTP_STATE_DOWNLOAD_FINISHED)
            {
                http.Finish();
                m_httpRemoveList.Add(http);
            }
            else if (http.m_httpState == HttpProc.HttpState.E_HTTP_STATE_ERROR)
            {
                http.Failed();
                m_httpRemoveList.Add(http);
            }

        }

        for (int i = 0, count = m_httpRemoveList.Count; i < count; ++i)
        {
            m_https.Remove(m_httpRemoveList[i]);
            --m_httpRequestNum;
        }

        m_httpRemoveList.Clear();
    }

    /// <summary>
    /// Flags every active entry and resets the count at once; the flagged entries leave on the next
    /// Update. Entries still in the add list are not flagged and will run their callbacks.
    /// </summary>
    public void ClearHttpRequest()
    {
        foreach (var http in m_https)
            http.m_removed = true;

        m_httpRequestNum = 0;
    }

    /// <summary>
    /// Flags every entry with this callback in both lists, whatever its URL; a null callback
    /// matches entries that have none.
    /// </summary>
    public void CancelHttpRequest(HttpDoneCallback callback)
    {
        for (int i = 0, count = m_httpAddList.Count; i < count; ++i)
        {
            if (m_httpAddList[i].HttpCallBack == callback)
                m_httpAddList[i].m_removed = true;
        }

        for (int i = 0, count = m_https.Count; i < count; ++i)
        {
            if (m_https[i].HttpCallBack == callback)
                m_https[i].m_removed = true;
        }
    }

    /// <summary>
    /// Narrower form: only entries whose callback and URL both match are flagged.
    /// </summary>
    public void CancelHttpRequest(string url, HttpDoneCallback callback)
    {
        for (int i = 0, count = m_httpAddList.Count; i < count; ++i)
        {
            if (m_httpAddList[i].HttpCallBack == callback && m_httpAddList[i].URL == url)
                m_httpAddList[i].m_removed = true;
        }

        for (int i = 0, count = m_https.Count; i < count; ++i)
        {
            if (m_https[i].HttpCallBack == callback && m_https[i].URL == url)
                m_https[i].m_removed = true;
        }
    }
}
