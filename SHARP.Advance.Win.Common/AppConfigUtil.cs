/*
 * Reads single settings from ais1.xml in the application folder. GetValue selects an item element
 * under /configuration/applicationConfig by its key attribute and returns its value attribute. Key
 * names come from AppConfigItemKey, whose fields each hold their own name through BaseFieldEnum,
 * so Key.FtpTimeOut is the string FtpTimeOut.
 */
using System;
using System.IO;
using System.Xml;

namespace SHARP.Advance.Win.Common {
    public class AppConfigUtil {
        /// <summary>
        /// アプリケーションコンフィグファイル名
        /// </summary>
        private const string APPLICATION_CONFIG_FILE = "ais1.xml";

        /// <summary>
        /// アプリケーションの情報を定義したパス
        /// </summary>
        private const string DEFAULT_APPLICATION_PATH = "/configuration/applicationConfig/item";

        /// <summary>
        /// 検索用キー名
        /// </summary>
        private const string SEARCH_KEY_NAME = "key";

        /// <summary>
        /// 検索用値名
        /// </summary>
        private const string SEARCH_VALUE_NAME = "value";

        /// <summary>
        /// コンフィグファイルパスを取得する
        /// </summary>
        /// <returns>パス</returns>
        private static string GetConfigPath() {
            // AppPath gets one trailing backslash before the file name, e.g. C:\app gives
            // C:\app\ais1.xml.
            string path = AdvanceProperties.AppPath;
            if (!path.EndsWith("\\")) {
                path += "\\";
            }
            path += APPLICATION_CONFIG_FILE;
            return path;
        }

        /// <summary>
        /// キーを元に値を取得する
        /// </summary>
        /// <param name="key">キー</param>
        /// <returns>値</returns>
        public static string GetValue(string key) {
            // Every failure returns an empty string instead of throwing: a missing file, an XML
            // load error, no matching item, an item without a value attribute (the null attribute
            // throws and is caught), or a key containing an apostrophe, which breaks the quoted
            // predicate. A missing setting therefore looks the same as an empty one.
            try {
                string configFilePath = GetConfigPath();
                if (!File.Exists(configFilePath)) {
                    return string.Empty;
                }
                // The file is loaded again on every call.
                XmlDocument doc = XmlUtil.GetXmlDocument(configFilePath);
                string xpath = DEFAULT_APPLICATION_PATH;
                // For key FtpTimeOut the XPath is
                // /configuration/applicationConfig/item[@key='FtpTimeOut']; if several items share
                // a key, the first is used.
                xpath += XmlUtil.GetXPathAttrCompareString(SEARCH_KEY_NAME, key);
                XmlElement ele = XmlUtil.GetElement(doc, xpath);
                if (ele == null) {
                    return string.Empty;
                }
                return ele.Attributes[SEARCH_VALUE_NAME].Value;
            } catch {
                return string.Empty;
            }
        }

        /// <summary>
        /// キー値を保持するクラス
        /// </summary>
        public sealed class AppConfigItemKey : BaseFieldEnum {
            //Ver6.5 サポート迷子対策
            //サポートページURL
            public readonly string SupportPage;
            //最新版情報URL
            public readonly string LatestVersionConfirmUrl;
            //FTPパッシブモードフラグ
            public readonly string FtpPassive;
            //FTPサーバポート
            public readonly string FtpServerPort;
            //FTPリトライ回数
            public readonly string FtpRetryCount;
            //FTPサーバタイムアウト
            public readonly string FtpTimeOut;
            //シンボリックリンク作成フラグ
            public readonly string CreateSymbolicLink;
            //HTTPプロキシ利用区分
            public readonly string HttpProxy;
            //HTTPプロキシアドレス
            public readonly string HttpProxyAddress;
            //HTTPプロキシIP非経由区分
            public readonly string HttpProxyBypassonLocal;
            //HTTPプロキシIP非経由アドレス一覧
            public readonly string HttpProxyBypassonList;
            //HTTPプロキシユーザID
            public readonly string HttpProxyUserName;
            //HTTPプロキシパスワード
            public readonly string HttpProxyPassword;
            //HTTPタイムアウト
            public readonly string HttpTimeOut;
        }

        /// <summary>
        /// キー値
        /// </summary>
        public static readonly AppConfigItemKey Key = new AppConfigItemKey();
    }
}
