using System;
using System.Text;
using System.Net;
using System.Threading;

namespace SHARP.Advance.Win.Common
{
    #region ワークオブジェクト

    /// <summary>
    /// リクエスト応答の状態を保持するオブジェクト
    /// </summary>
#if SECOND_REQUEST_STATE
    internal class RequestState
    {
        /// <summary>
        /// リクエスト応答の結果
        /// </summary>
        internal bool IsRequestComplete { get; set; }

        /// <summary>
        /// リクエストのタイムアウト
        /// </summary>
        internal bool IsRequestTimeOut { get; set; }

        /// <summary>
        /// リクエスト応答のステータスコード
        /// </summary>
        internal HttpStatusCode StatusCode { get; set; }

        /// <summary>
        /// リクエスト応答のステータスの説明
        /// </summary>
        internal string StatusDescription { get; set; }

        /// <summary>
        /// リクエスト応答の例外ステータス
        /// </summary>
        internal WebExceptionStatus ExceptionStatus { get; set; }

        /// <summary>
        /// リクエスト応答の例外メッセージ
        /// </summary>
        internal string ErrorMessage { get; set; }

        /// <summary>
        /// リクエストオブジェクト
        /// </summary>
        internal WebRequest Request { get; set; }

        /// <summary>
        /// レスポンスオブジェクト
        /// </summary>
        internal HttpWebResponse Response { get; set; }

        /// <summary>
        /// レスポンスストリーム
        /// </summary>
        internal System.IO.Stream ResponseStream { get; set; }

        /// <summary>
        /// レスポンス文字コード
        /// </summary>
        internal Encoding ReadEncoding { get; set; }

        /// <summary>
        /// レスポンス文字デコーダ
        /// </summary>
        internal Decoder ReadDecoder { get; set; }

        /// <summary>
        /// 受け取りバッファ
        /// </summary>
        internal byte[] ReadBuffer { get; set; }

        /// <summary>
        /// 受け取りデータ
        /// </summary>
        internal StringBuilder RequestData { get; set; }

        /// <summary>
        /// AutoResetEvent 非同期操作によるスレッド処理の待機同期
        /// </summary>
        internal AutoResetEvent AutoReset { get; set; }

        /// <summary>
        /// Timer Handleオブジェクト
        /// </summary>
        internal RegisteredWaitHandle Handle { get; set; }

        /// <summary>
        /// コールバック
        /// </summary>
        internal HttpWebStream.ResultRequestDelegate ResultRequest { get; set; }

        /// <summary>
        /// 応答取得結果
        /// </summary>
        public bool IsRequestResult { get; set; }

        /// <summary>
        /// 要求結果を返却
        /// </summary>
        internal ResultRequestState GetResultRequestResult()
        {
            // Snapshot of the request state handed to the caller; ReceiveData is the text decoded
            // so far, so a timeout or error still returns any partial data.
            return
                new ResultRequestState()
                {
                    // timeout
                    IsRequestTimeOut = IsRequestTimeOut,
                    // request result
                    IsRequestResult = IsRequestResult,
                    // complete
                    IsRequestComplete = IsRequestComplete,
                    // status code
                    StatusCode = StatusCode,
                    // status descript
                    StatusDescription = StatusDescription,
                    // exception status
                    ExceptionStatus = ExceptionStatus,
                    // error message
                    ErrorMessage = ErrorMessage,
                    // recieve data
                    ReceiveData = RequestData.ToString()
                };
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal RequestState()
        {
            // Defaults for every request: response bytes are decoded with code page 932 regardless
            // of the response headers, read in 1024-byte chunks.
            RequestData = new StringBuilder();
            // The decoder keeps its state between 1024-byte chunks, so a two-byte character split
            // across a chunk boundary is decoded whole.
            ReadEncoding = Encoding.GetEncoding(932);
            ReadDecoder = ReadEncoding.GetDecoder();
            ReadBuffer = new byte[1024];
            IsRequestComplete = false;
            IsRequestResult = false;
        }
    }

#endif

    /// <summary>
    /// 要求結果を提供する
    /// </summary>
    public class ResultRequestState
    {
        /// <summary>
        /// リクエスト応答の結果
        /// </summary>
        public bool IsRequestComplete { get; set; }

        /// <summary>
        /// リクエストのタイムアウト
        /// </summary>
        public bool IsRequestTimeOut { get; set; }

        /// <summary>
        /// リクエスト応答のステータスコード
        /// </summary>
        public HttpStatusCode StatusCode { get; set; }

        /// <summary>
        /// リクエスト応答のステータスの説明
        /// </summary>
        public string StatusDescription { get; set; }

        /// <summary>
        /// リクエスト応答の例外ステータス
        /// </summary>
        public WebExceptionStatus ExceptionStatus { get; set; }

        /// <summary>
        /// リクエスト応答の例外メッセージ
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// 受け取りデータ
        /// </summary>
        public string RequestDataString { get; set; }

        /// <summary>
        /// 応答取得結果
        /// </summary>
        public bool IsRequestResult { get; set; }
    }

    #endregion


    /// <summary>
    /// HTTP要求による応答データを保持する
    /// </summary>
    public class HttpWebStream
    {
        /// <summary>
        /// 要求結果を受け取るコールバック
        /// </summary>
        /// <param name="result">要求結果</param>
        public delegate void ResultRequestDelegate(ResultRequestState result);

        /// <summary>
        /// タイムアウト監視間隔（10秒:正規化 = 10000 mSecond)
        /// </summary>
        private const int DEFAULT_WAIT_INTERVAL = 10000;

        /// <summary>
        /// タイマー監視間隔（1秒 = 1000 mSecond)
        /// </summary>
        private const int TIMER_INTERVAL = 1000;

        /// <summary>
        /// タイムアウト監視間隔（10秒:正規化 = 10000 mSecond)
        /// </summary>
        private int waitInterval = DEFAULT_WAIT_INTERVAL;

        /// <summary>
        /// タイムアウト監視間隔（10秒:正規化 = 10000 mSecond)
        /// </summary>
        public int WaitInterval
        {
            get
            {
                return waitInterval;
            }
            set
            {
                waitInterval = value;
            }
        }

        /// <summary>
        /// プロキシ
        /// </summary>
        IWebProxy proxy = null;

        /// <summary>
        /// プロキシ
        /// </summary>
        public System.Net.IWebProxy Proxy
        {
            get
            {
                return proxy;
            }
            set
            {
                proxy = value;
            }
        }

        // コールバック要求の制御
        volatile bool isCallResultRequest = false;
        // タイムアウトのコールバック回数
        volatile int timeoutCallbackCnt = 0;
        volatile bool isAbortRequest = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HttpWebStream()
        {
            try
            {
                // A failure while reading settings is only logged; the defaults of a 10000 ms
                // interval and no proxy then remain in place.
                WaitInterval = this.GetConfigTimeoutInterval();
                Proxy = GetConfigProxy();
            }catch(Exception ex ) {
               DebugWriteLine(ex.Message);
            }
        }

        /// <summary>
        /// タイムアウトの設定値を取得
        /// </summary>
        /// <returns></returns>
        int GetConfigTimeoutInterval()
        {
            int result = DEFAULT_WAIT_INTERVAL;
            string sVal = AppConfigUtil.GetValue(AppConfigUtil.Key.HttpTimeOut);
            if (!string.IsNullOrEmpty(sVal)) {
                // A missing, unparsable, zero or negative setting falls back to 10000 ms, so
                // WaitInterval is always positive when it comes from the configuration.
                result = AdvanceUtil.ConvInt(sVal, DEFAULT_WAIT_INTERVAL);
                if(result <= 0) {
                    result = DEFAULT_WAIT_INTERVAL;
                }
            }
            return result;
        }

        /// <summary>
        /// プロキシの設定値を取得
        /// </summary>
        /// <returns></returns>
        public static IWebProxy GetConfigProxy()
        {
            IWebProxy result = null;

            // アプリケーション設定（標準）
            string sVal = AppConfigUtil.GetValue(AppConfigUtil.Key.HttpProxy);
            // Three outcomes: an empty setting uses the system default proxy, a value that
            // converts to true (or fails to convert) builds a configured proxy, and false means no
            // proxy at all.
            if (string.IsNullOrEmpty(sVal)) {
                result = WebRequest.DefaultWebProxy;
                ProxyDebugInfo("Use Default Proxy");
            }
            else if (AdvanceUtil.ConvBoolean(sVal, true)) {
                // アプリケーション設定（プロキシ・アドレス）
                string proxyAdress = AppConfigUtil.GetValue(AppConfigUtil.Key.HttpProxyAddress);
                // IEと同様、アドレスの指定が無い場合は、システムプロキシを参照する
                if (string.IsNullOrEmpty(proxyAdress.Trim())) {
                    // An enabled proxy with a blank address behaves like an empty setting and uses
                    // the system default proxy.
                    result = WebRequest.DefaultWebProxy;
                    ProxyDebugInfo("Use Default Proxy");
                    return result;
                }

                ProxyDebugInfo("Use User Proxy");
                bool bypassLocal = false;
                string sByPassOnLocal = AppConfigUtil.GetValue(AppConfigUtil.Key.HttpProxyBypassonLocal);
                if (!string.IsNullOrEmpty(sByPassOnLocal)) {
                    bypassLocal = AdvanceUtil.ConvBoolean(sByPassOnLocal, false);
                }
                ProxyDebugInfo(" - proxy bypass on Local = " + bypassLocal.ToString());

                // ワイルドカードを有効にするため様式に変換する
                string sByPassList = AppConfigUtil.GetValue(AppConfigUtil.Key.HttpProxyBypassonList);
                // An empty bypass setting still splits into one empty entry, so the list is never
                // empty and the bypass-list constructor is always the one used.
                string[] arrByPassList = sByPassList.Split(";".ToCharArray());
                ProxyDebugInfo(" - proxy bypass list = " + arrByPassList.Length.ToString());

                for (int i = 0; i < arrByPassList.Length; i++) {
                    string sbuf = System.Text.RegularExpressions.Regex.Escape(arrByPassList[i].Trim());
                    sbuf = "^(?:.*://)?" + sbuf.Replace(@"\*", ".*") + "(?::[0-9]{1,5})?$";
                    ProxyDebugInfo("   - list[" + i.ToString() + "] = " + arrByPassList[i] +
                                    "  (" + sbuf + ")");
                    arrByPassList[i] = sbuf;
                }

                if (arrByPassList.Length > 0) {
                    result = new WebProxy(proxyAdress, bypassLocal, arrByPassList);
                }
                else {
                    result = new WebProxy(proxyAdress, bypassLocal);
                }
                if (result != null) {
                    string userName = AppConfigUtil.GetValue(AppConfigUtil.Key.HttpProxyUserName);
                    string password = AppConfigUtil.GetValue(AppConfigUtil.Key.HttpProxyPassword);
                    // 接続認証
                    if (!string.IsNullOrEmpty(userName.Trim())) {
                        // Credentials are set only when the user name is not blank; the password
                        // may be empty.
                        result.Credentials = new NetworkCredential(userName, password);
                    }

                    if (result != null && result.Credentials != null) {
                        ProxyDebugInfo(" - proxy credentials = true");
                        ProxyDebugInfo("    - credentials user = " + userName);
                        // The password itself is never written to the log.
                        ProxyDebugInfo("    - credentials password = ********");
                    }
                    else {
                        ProxyDebugInfo(" - proxy credentials = false");
                    }
                }
            }
            else {
                result = null;
                ProxyDebugInfo("No Proxy");
            }
            return result;
        }

        /// <summary>
        /// データ取得要求
        /// </summary>
        /// <param name="requestUri">URI文字列</param>
        /// <param name="resultRequest">コールバック関数</param>
        public void SendRequest(string requestUri, ResultRequestDelegate resultRequest)
        {
            DebugWriteLine("Main start.");
            // These flags belong to the instance, not to the request, so a new SendRequest resets
            // them for any request still running on the same instance.
            this.isCallResultRequest = false;
            this.isAbortRequest = false;
            this.timeoutCallbackCnt = 0;
            // 要求用の応答
            RequestState state = new RequestState();
            // コールバック関数
            state.ResultRequest = resultRequest;
            state.IsRequestResult = false;
            state.IsRequestComplete = false;
            state.IsRequestTimeOut = false;
            // Create
            state.Request = WebRequest.Create(requestUri);
            state.Request.Method = "GET";
            // タイムアウト設定、タイマー単位が1秒なのでそれに併せる
            state.Request.Timeout = this.WaitInterval;
            // プロキシ情報
            state.Request.Proxy = this.Proxy;
            // コールバック要求用の制御オブジェクト
            state.AutoReset = new AutoResetEvent(false);
            try {
                DebugWriteLine(" - request url = " + requestUri);
                DebugWriteLine(" - timeout = " + this.waitInterval.ToString());
                DebugWriteLine(" - proxy = " + (state.Request.Proxy == null ? "off" : "on"));
            } catch {
            }
            // 非同期データ取得開始
            IAsyncResult result = state.Request.BeginGetResponse(new AsyncCallback(this.RequestCallBack), state);
            // timeout callback setting
            state.Handle = ThreadPool.RegisterWaitForSingleObject(state.AutoReset,
                            new WaitOrTimerCallback(this.TimeoutCallback), state, TIMER_INTERVAL, false);
            // 応答処理のクローズ
            if (state.Response != null) {
                // This check runs right after the asynchronous start, so Response is normally
                // still null here; the real close happens in TimeoutCallback.
                state.Response.Close();
            }
            DebugWriteLine("Main ending.");
        }

        /// <summary>
        /// 応答・コールバック
        /// </summary>
        /// <param name="ar">状態オブジェクト</param>
        void RequestCallBack(IAsyncResult ar) {
            RequestState state = (RequestState)ar.AsyncState;
            try {
                DebugWriteLine("RequestCallBack starting.");
                // 非同期応答
                state.Response = (HttpWebResponse)state.Request.EndGetResponse(ar);
                // 応答データストリーム
                state.ResponseStream = state.Response.GetResponseStream();
                // 非同期ストリーム読取を開始する
                IAsyncResult readResut = state.ResponseStream.BeginRead(state.ReadBuffer,
                                                  0, 1024, new AsyncCallback(this.ReadCallBack), state);
                // 成功
                state.IsRequestResult = true;
                // IsRequestResult only means the headers arrived and reading began;
                // IsRequestComplete is set when the body has been fully read.
                DebugWriteLine("RequestCallBack complete.");
            }catch(WebException wex) {
                state.ErrorMessage = wex.Message;
                state.ExceptionStatus = wex.Status;
                // 応答エラーによる例外(プロトコルエラー等）
                if(wex.Response != null) {
                    state.StatusCode = ((HttpWebResponse)wex.Response).StatusCode;
                    state.StatusDescription = ((HttpWebResponse)wex.Response).StatusDescription;
                }
                // A failure to get the response signals at once so the caller gets the error
                // without waiting for the timer.
                state.AutoReset.Set();
            } catch (Exception ex) {
                state.ErrorMessage = ex.Message;
                state.AutoReset.Set();
            }
        }

        /// <summary>
        /// データ受信・コールバック
        /// </summary>
        /// <param name="ar">状態オブジェクト</param>
        void ReadCallBack(IAsyncResult ar) {
            DebugWriteLine("ReadCallBack starting.");
            RequestState state = (RequestState)ar.AsyncState;
            try {
                // 読み取った byte 数
                int read = state.ResponseStream.EndRead(ar);
                // A read of 0 bytes marks the end of the stream; any positive count is appended
                // and the next read is chained from this same callback.
                if (read > 0) {
                    // 取得済
                    char[] chars = new char[state.ReadDecoder.GetCharCount(state.ReadBuffer, 0, read)];
                    int charCount = state.ReadDecoder.GetChars(state.ReadBuffer, 0, read, chars, 0);
                    state.RequestData.Append(chars, 0, charCount);

                    // もっと読み取りを行おうとすれば、繰り返しデータを取得
                    IAsyncResult readResut  = state.ResponseStream.BeginRead(state.ReadBuffer,
                                            0, 1024, new AsyncCallback(this.ReadCallBack), state);
                    DebugWriteLine(" - next stream.");
                }
                else  {
                    // これ以上残っていなければ、読取終了
                    state.ResponseStream.Close();
                    state.IsRequestComplete = true;
                    // ページが読み取られ stream が閉じられたことを通知
                    DebugWriteLine("ReadCallBack complete.");
                    DebugWriteLine(" - Recive Data Total Size:" + state.RequestData.Length.ToString());
                    state.AutoReset.Set();
                }
            }catch (WebException wex) {
                state.ErrorMessage = wex.Message;
                state.ExceptionStatus = wex.Status;
                // 応答エラーによる例外(プロトコルエラー等）
                if (wex.Response != null) {
                    state.StatusCode = ((HttpWebResponse)wex.Response).StatusCode;
                    state.StatusDescription = ((HttpWebResponse)wex.Response).StatusDescription;
                }
                state.AutoReset.Set();
            } catch (Exception ex) {
                // Read errors are recorded and AutoReset is signalled so the result reaches
                // the caller without waiting for the timer.
                state.ErrorMessage = ex.Message;
                state.AutoReset.Set();
            }
        }

        /// <summary>
        /// 要求のタイムアウト監視
        /// </summary>
        /// <param name="state">状態オブジェクト</param>
        /// <param name="timedOut">タイムアウトの場合はtrue それ以外はfalse</param>
        void TimeoutCallback(Object state, bool timedOut) {
            RequestState reqState = (RequestState)state;
            HttpWebRequest request = (HttpWebRequest)reqState.Request;

            // On a timer tick, a pending user abort takes priority over extending the wait.
            if (timedOut) {
                // リクエスト取消し要求が来ているか
                if (this.isAbortRequest) {
                    DebugWriteLine("user abort.");
                    request.Abort();
                    // 状態保持オブジェクトの制御を切る
                    if (reqState.Handle != null) {
                        reqState.Handle.Unregister(null);
                    }
                    this.TimeoutCallback(reqState, false);
                }
                // 受信中であればタイムアウトを延長する
                else if(this.WaitInterval > 
                                (this.timeoutCallbackCnt * TIMER_INTERVAL)) {
                    this.DebugWriteLine("request process continue.");
                    lock (syncObject) {
                        this.timeoutCallbackCnt ++;
                    }
                }
                else {
                    // abort request
                    this.DebugWriteLine("request time out. web requset abort.");
                    reqState.IsRequestTimeOut = true;
                    // The abort makes the pending Begin/End call throw; the result is then
                    // returned to the caller directly below, with IsRequestTimeOut set.
                    request.Abort();
                    // 状態保持オブジェクトの制御を切る
                    if (reqState.Handle != null) {
                        reqState.Handle.Unregister(null);
                    }
                    this.TimeoutCallback(reqState, false);
                }
            }
            else {
                // コールバック後にタイムアウトで要求破棄した場合に、タイムアウト情報を入れ込む
                if (reqState.IsRequestTimeOut) {
                    // The timeout is reported as HTTP 408 even though no such response came from
                    // the server, overwriting any status recorded by the exception.
                    reqState.StatusCode = HttpStatusCode.RequestTimeout;
                    reqState.StatusDescription = "指定された時間内にサーバからの応答がありませんでした。";
                }
                try {
                    // 要求結果を取得したことを通知
                    DebugWriteLine("recive request result. stop timer.");
                    DebugWriteLine(" - request complete：" + reqState.IsRequestComplete.ToString());
                    DebugWriteLine(" - recive result   ：" + reqState.IsRequestResult.ToString());
                    DebugWriteLine(" - request data    ：" + reqState.RequestData.ToString());
                    DebugWriteLine(" - status code     ：" + reqState.StatusCode.ToString());
                    DebugWriteLine(" - status descript ：" + reqState.StatusDescription);
                    DebugWriteLine(" - error message   ：" + reqState.ErrorMessage);
                    DebugWriteLine(" - exception status：" + reqState.ExceptionStatus.ToString());
                } catch {
                }
                // 状態保持オブジェクトの制御を切る
                if (reqState.Handle != null) {
                    reqState.Handle.Unregister(null);
                }
                // 応答処理のクローズ
                if (reqState.Response != null) {
                    reqState.Response.Close();
                }

                // 応答・タイムアウトの処理をコールバックで返す
                CallRequestResult(reqState);
            }
        }

        // ユーザーによる要求キャンセル
        /// <summary>
        /// リクエスト要求のキャンセルの合図を送る
        /// </summary>
        public void AbortRequest()
        {
            lock (syncObject) {
                // This only sets a flag; the request is aborted on the next timer tick, so up to
                // about 1000 ms later.
                this.isAbortRequest = true;
            }
        }

        /// <summary>
        /// 応答・タイムアウトの処理をコールバックで返す
        /// </summary>
        /// <param name="state">状態オブジェクト</param>
        void CallRequestResult(RequestState state)
        {
            // ここ以降の処理は、排他しする
            lock (this) {
                // 要求コールバックの制御
                if (this.isCallResultRequest) {
                    return;
                }
                // コールバック要求
                this.isCallResultRequest = true;
            }
            DebugWriteLine("Call ResultRequestDelegate.");
            // コールバック関数にて結果を返却
            state.ResultRequest(state.GetResultRequestResult());
        }
// ログ
#region Logging
        private static Logging log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// デバッグ出力
        /// </summary>
        /// <param name="msg"></param>
        void DebugWriteLine(string msg)
        {
            log.Debug(" -- HttpWebStream: " + msg);
        }

        /// <summary>
        /// Proxy情報のログ出力
        /// </summary>
        /// <param name="msg"></param>
        static void ProxyDebugInfo(string msg)
        {
            log.Debug(" -- Proxy Info: " + msg);
        }
#endregion Logging

        private static readonly object syncObject = new object();

    }

} // namespace SHARP.Advance.Win.Common
