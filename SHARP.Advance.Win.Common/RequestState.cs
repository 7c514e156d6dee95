/*
 * Holds the state of one asynchronous web read: the request, the response, the response stream,
 * the read buffer, the text collected so far, and a wait handle and an event, all exposed through
 * plain properties. The text encoding and its decoder are kept together, and the decoder can only
 * be replaced through ReadEncoding. GetResultRequestResult copies the collected text and the
 * status fields inherited from ResultRequestState into a new ResultRequestState. That copy leaves
 * out the stream, the request and the handles.
 */
using System.Net;
using System.Text;
using System.IO;
using System.Threading;

namespace SHARP.Advance.Win.Common
{
    /// <summary>
    /// ストリームを扱うクラス
    /// </summary>
    public class RequestState : ResultRequestState
    {
        /// <summary>
        /// バッファサイズ
        /// </summary>
        public const int BUFFER_SIZE = 1024;
        /// <summary>
        /// 受診した値
        /// </summary>
        private StringBuilder requestData = new StringBuilder();
        /// <summary>
        /// 受診したエンコード
        /// </summary>
        private Encoding readEncoding = Encoding.UTF8;
        /// <summary>
        /// 受診したデコーダ（読み込みの区切りをまたぐ文字を続けて復号する）
        /// </summary>
        private Decoder readDecoder = Encoding.UTF8.GetDecoder();
        /// <summary>
        /// リクエスト
        /// </summary>
        private WebRequest request = null;
        /// <summary>
        /// 返却値
        /// </summary>
        private WebResponse response = null;
        /// <summary>
        /// レスポンスストリーム
        /// </summary>
        private Stream responseStream = null;
        /// <summary>
        /// 読み込みバッファ
        /// </summary>
        private byte[] readBuffer = new byte[BUFFER_SIZE];
        /// <summary>
        /// 結果デリゲート
        /// </summary>
        private HttpWebStream.ResultRequestDelegate resultRequest = null;
        /// <summary>
        /// イベント制御を行う命令
        /// </summary>
        private System.Threading.RegisteredWaitHandle handle;
        /// <summary>
        /// AutoResetEventオブジェクト
        /// </summary>
        private AutoResetEvent autoReset;

        /// <summary>
        /// 受診した値
        /// </summary>
        public StringBuilder RequestData
        {
            set
            {
                requestData = value;
            }
            get
            {
                return requestData;
            }
        }

        /// <summary>
        /// 受診したエンコードプロパティ
        /// </summary>
        public Encoding ReadEncoding
        {
            set
            {
                // Setting the encoding also replaces the decoder with a fresh one, which drops any
                // partial bytes the old decoder was holding. The encoding is therefore best set
                // before reading starts.
                readEncoding = value;
                readDecoder = value.GetDecoder();
            }
            get
            {
                return readEncoding;
            }
        }

        /// <summary>
        /// 受診したデコーダプロパティ
        /// </summary>
        public Decoder ReadDecoder
        {
            // There is no setter; the decoder changes only when ReadEncoding is set.
            get
            {
                return readDecoder;
            }
        }

        /// <summary>
        /// リクエストプロパティ
        /// </summary>
        public WebRequest Request
        {
            set
            {
                request = value;
            }
            get
            {
                return request;
            }
        }

        /// <summary>
        /// レスポンスプロパティ
        /// </summary>
        public WebResponse Response
        {
            set
            {
                response = value;
            }
            get
            {
                return response;
            }
        }

        /// <summary>
        /// レスポンスストリーム
        /// </summary>
        public Stream ResponseStream
        {
            set
            {
                responseStream = value;
            }
            get
            {
                return responseStream;
            }
        }

        /// <summary>
        /// 読み込みバッファプロパティ
        /// </summary>
        public byte[] ReadBuffer
        {
            set
            {
                // Replacing the array changes the buffer size from BUFFER_SIZE to the length of
                // the new array.
                readBuffer = value;
            }
            get
            {
                return readBuffer;
            }
        }

        /// <summary>
        /// 結果デリゲートプロパティ
        /// </summary>
        public HttpWebStream.ResultRequestDelegate ResultRequest
        {
            set
            {
                resultRequest = value;
            }
            get
            {
                return resultRequest;
            }
        }

        /// <summary>
        /// イベント制御を行う命令プロパティ
        /// </summary>
        public RegisteredWaitHandle Handle
        {
            set
            {
                handle = value;
            }
            get
            {
                return handle;
            }
        }

        /// <summary>
        /// AutoResetEventオブジェクトプロパティ
        /// </summary>
        public AutoResetEvent AutoReset
        {
            set
            {
                autoReset = value;
            }
            get
            {
                return autoReset;
            }
        }

        /// <summary>
        /// 通信の結果を返却する
        /// </summary>
        /// <returns>通信の結果</returns>
        public ResultRequestState GetResultRequestResult()
        {
            // A new instance of the base type is returned, so the caller receives only the result
            // values and not the live stream or handles.
            ResultRequestState result = new ResultRequestState();

            // The text is copied as it is now; anything appended to RequestData later does not
            // appear in this result.
            result.RequestDataString = this.RequestData.ToString();
            result.IsRequestResult = this.IsRequestResult;
            result.IsRequestComplete = this.IsRequestComplete;
            result.IsRequestTimeOut = this.IsRequestTimeOut;
            result.StatusCode = this.StatusCode;
            result.StatusDescription = this.StatusDescription;
            result.ExceptionStatus = this.ExceptionStatus;
            result.ErrorMessage = this.ErrorMessage;

            return result;
        }
    }
}
