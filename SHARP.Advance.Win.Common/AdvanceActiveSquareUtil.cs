/*
 * Moves HTML between the rich editor control and stored form by rewriting file paths in both
 * directions, and checks that local links stay inside the site's local folders.
 * SetActiveSquareData and GetHtmlValue turn marked paths into absolute paths under SitePath +
 * local/. ConvertSiteBase turns them into relative img/ and doc/ paths. Each of these calls
 * ChangeLocalFileURL with the #DIR#/ marker and then searches for that marker: image paths are
 * replaced first, every remaining marker is treated as a document, and href values go through one
 * of the two private helpers last. IsAllowLocalFilePath resolves relative links against the
 * process's current directory, which CloseHtmlEditor resets to AppPath.
 */
using System;
using AxTeldaDex;
using System.Windows.Forms;
using System.IO;

namespace SHARP.Advance.Win.Common {
    public class AdvanceActiveSquareUtil {

        /// <summary>
        /// ローカルリッチエディタ用ダミーアドレス
        /// </summary>
        private const string REPLACE_DUMMY_DIR = "#DIR#/";

        /// <summary>
        /// エラーメッセージ（テンプレートファイル無し）
        /// </summary>
        private const string MESSAGE_ID_W065 = "W065";

        /// <summary>
        /// ローカルリッチエディタを初期化する．
        /// </summary>
        public static void InitializeHtmlEditor( AxBrilevexWeCtl as6) {
            // Any exception from building the path or loading the init file is ignored, so nothing
            // reaches the caller.
            try {
                // アイスイレブンの起動パスを更新する．
                // (AppPathプロパティを使わないのは0, 1以外の場合エラーが発生するため．)
                string path = AdvanceProperties.AppPath;
                // AppPath is given exactly one trailing backslash before the file name is
                // appended, e.g. C:\app becomes C:\app\ais1as.env.
                if(!path.EndsWith("\\")) {
                    path += "\\";
                }
                as6.InitFileURL = path + "ais1as.env";
                as6.LoadInitFile();
            } catch{
            }
        }

        /// <summary>
        /// アイスイレブンの起動フォルダに戻る．
        /// </summary>
        public static void CloseHtmlEditor(AxBrilevexWeCtl as6) {
            try {
                // Sets the process-wide current directory back to AppPath; IsAllowLocalFilePath
                // resolves relative links against the current directory, so this call changes its
                // results. Errors are ignored.
                System.IO.Directory.SetCurrentDirectory(AdvanceProperties.AppPath);
            } catch {
            }
        }

        /// <summary>
        /// テンプレートファイルを読み込む．
        /// </summary>
        public static void SetTemplateFile(AxBrilevexWeCtl as6) {
            try {
                string path = AdvanceProperties.AppPath;
                if (!path.EndsWith("\\")) {
                    path += "\\";
                }
                // On a missing template and on any exception alike, the user sees W065 and the
                // editor is given a single space, which is not empty, so a later ConvertSiteBase
                // does not take its empty-value shortcut.
                if (File.Exists(path + "template.htm")) {
                    as6.SetDirty(0);
                    as6.OpenFile(path + "template.htm");
                } else {
                    AdvanceMessageBox amb = new AdvanceMessageBox();
                    amb.Show(MESSAGE_ID_W065);
                    as6.Value = " ";
                }
            } catch {
                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.Show(MESSAGE_ID_W065);
                as6.Value = " ";
            }
        }

        /// <summary>
        /// リッチエディタのデータを変換する．
        /// </summary>
        public static string ConvertSiteBase(AxBrilevexWeCtl as6) {
            // Only an exactly empty Value returns early, before SuspendLayout, so no ResumeLayout
            // is needed on that path.
            if (as6.Value.Equals(string.Empty)) {
                return string.Empty;
            }
            as6.SuspendLayout();
            
            // ローカルなファイルの指定形式を一時的に元に戻す．
            string backupData = as6.Value;
            // The control's content is marked only so the marked text can be read; restoring
            // backupData straight after leaves the control unchanged, and all later rewriting
            // works on the copy in localData.
            as6.ChangeLocalFileURL(REPLACE_DUMMY_DIR);
            string localData = as6.Value;
            as6.Value = backupData;
            
            // 画像パスの変換を行う．
            string prefixImageTag = "(";
            string imageTagDir = "(#DIR#/)+[\\d\\w\\p{S}\\p{P}-[\"'<>]]+";
            string imageExtension = string.Empty;
            imageExtension += "(";
            imageExtension += "jpg";
            imageExtension += "|";
            imageExtension += "jpeg";
            imageExtension += "|";
            imageExtension += "gif";
            imageExtension += "|";
            imageExtension += "png";
            imageExtension += ")";
            string suffixImageTag = ")";
            // The pattern is ((#DIR#/)+[class](jpg|jpeg|gif|png)), case-insensitive. The class
            // allows letters, digits, symbols and punctuation (including / and .) minus double
            // quote, apostrophe and angle brackets, so a match stays within one attribute value
            // and ends at its last image extension, e.g. src="#DIR#/photos/a.JPG" yields
            // #DIR#/photos/a.JPG.
            string imageTagPattern = prefixImageTag + imageTagDir + imageExtension + suffixImageTag;
            System.Text.RegularExpressions.Regex yourRegex = new System.Text.RegularExpressions.Regex(
                imageTagPattern,
                System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled);
            System.Text.RegularExpressions.Match m = yourRegex.Match(localData);
            string convertImagePath = string.Empty;
            // Images must be rewritten before the blanket replacement that follows, which turns
            // every remaining marker into doc/, e.g. #DIR#/manual.pdf becomes doc/manual.pdf.
            while (m.Success) {
                // NextMatch keeps scanning the string the first Match ran on, not the updated
                // localData, and Replace changes every copy of the matched text at once;
                // #DIR#/photos/a.JPG becomes img/photos/a.JPG.
                convertImagePath = m.Value.Replace(
                    REPLACE_DUMMY_DIR,
                    "img/");
                localData = localData.Replace(m.Value, convertImagePath);
                m = m.NextMatch();
            }
            
            // ドキュメントファイルのパスを変換する．
            localData = localData.Replace(
                REPLACE_DUMMY_DIR,
                "doc/");

            // ハイパーリンクのローカルファイルパス文字列をs@rchファイルのパス文字列に変換
            localData = ReplaceHRefString_LocalToSite(localData);

            // The returned text holds relative img/ and doc/ paths, while the control still holds
            // its original content.
            as6.ResumeLayout();
            return localData;
        }

        /// <summary>
        /// リッチエディタにHTMLのデータを設定する
        /// </summary>
        public static void SetActiveSquareData(AxBrilevexWeCtl as6, string data) {
            // Unlike ConvertSiteBase, each step writes back into the control, so it ends up
            // holding the converted HTML. With a SitePath of C:\site\, #DIR#/a.png becomes
            // C:\site\local/img/a.png, other markers go under local/doc/, and relative img/ or
            // doc/ href values become file URIs.
            as6.SuspendLayout();

            // 画像のパスを替えて，データを入れる．
            as6.Value = data;

            // 一時的な画像指定パスに変更する．
            as6.ChangeLocalFileURL(REPLACE_DUMMY_DIR);

            // webフォルダのパスをローカルなフォルダのパスに変更する．
            // 画像パスの変換を行う．
            string prefixImageTag = "(";
            string imageTagDir = "(#DIR#/)+[\\d\\w\\p{S}\\p{P}-[\"'<>]]+";
            string imageExtension = string.Empty;
            imageExtension += "(";
            imageExtension += "jpg";
            imageExtension += "|";
            imageExtension += "jpeg";
            imageExtension += "|";
            imageExtension += "gif";
            imageExtension += "|";
            imageExtension += "png";
            imageExtension += ")";
            string suffixImageTag = ")";
            string imageTagPattern = prefixImageTag + imageTagDir + imageExtension + suffixImageTag;
            System.Text.RegularExpressions.Regex yourRegex = new System.Text.RegularExpressions.Regex(
                imageTagPattern,
                System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled);
            // Matches come from the Value read here; later assignments to as6.Value do not change
            // which matches NextMatch returns.
            System.Text.RegularExpressions.Match m = yourRegex.Match(as6.Value);
            string convertImagePath = string.Empty;            
            while (m.Success) {
                convertImagePath = m.Value.Replace(
                    REPLACE_DUMMY_DIR,
                    AdvanceProperties.SitePath + "local/img/");
                as6.Value = as6.Value.Replace(m.Value, convertImagePath);
                m = m.NextMatch();
            }

            // docフォルダのパスを変更する．
            as6.Value = as6.Value.Replace(
                REPLACE_DUMMY_DIR,
                AdvanceProperties.SitePath + "local/doc/");

            // ハイパーリンクのs@rchファイルのパス文字列をローカルファイルのパス文字列に変換
            as6.Value = ReplaceHRefString_SiteToLocal(as6.Value);

            as6.ResumeLayout();
        }

        /// <summary>
        /// 指定されたHTMLのデータを返す．
        /// </summary>
        public static string GetHtmlValue(string data) {
            // Works on the control of a new ActiveSquareForm rather than one passed in, and
            // disposes that form before returning. Image and document markers become absolute
            // paths under SitePath + local/, but hrefs then go through the local-to-site helper,
            // the same one ConvertSiteBase uses.
            ActiveSquareForm as6 = new ActiveSquareForm();
            AxBrilevexWeCtl axBrilevex = as6.axBrilevexWeCtl1;          
            
            axBrilevex.SuspendLayout();

            // 画像のパスを替えて，データを入れる．
            axBrilevex.Value = data;

            // 一時的な画像指定パスに変更する．
            axBrilevex.ChangeLocalFileURL(REPLACE_DUMMY_DIR);

            // webフォルダのパスをローカルなフォルダのパスに変更する．
            // 画像パスの変換を行う．
            string prefixImageTag = "(";
            // This character class, unlike the one in the other two methods, does not subtract
            // quotes or angle brackets, so a match stops only at whitespace or other characters
            // outside the class.
            string imageTagDir = "(#DIR#/)+[\\d\\w\\p{S}\\p{P}]+";
            string imageExtension = string.Empty;
            imageExtension += "(";
            imageExtension += "jpg";
            imageExtension += "|";
            imageExtension += "jpeg";
            imageExtension += "|";
            imageExtension += "gif";
            imageExtension += "|";
            imageExtension += "png";
            imageExtension += ")";
            string suffixImageTag = ")";
            string imageTagPattern = prefixImageTag + imageTagDir + imageExtension + suffixImageTag;
            System.Text.RegularExpressions.Regex yourRegex = new System.Text.RegularExpressions.Regex(
                imageTagPattern,
                System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled);
            System.Text.RegularExpressions.Match m = yourRegex.Match(axBrilevex.Value);
            string convertImagePath = string.Empty;
            while (m.Success) {
                convertImagePath = m.Value.Replace(
                    REPLACE_DUMMY_DIR,
                    AdvanceProperties.SitePath + "local/img/");
                axBrilevex.Value = axBrilevex.Value.Replace(m.Value, convertImagePath);
                m = m.NextMatch();
            }

            // docフォルダのパスを変更する．
            string returnData = axBrilevex.Value.Replace(
                REPLACE_DUMMY_DIR,
                AdvanceProperties.SitePath + "local/doc/");

            // ハイパーリンクのローカルファイルパス文字列をs@rchファイルのパス文字列に変換
            returnData = ReplaceHRefString_LocalToSite(returnData);

            axBrilevex.ResumeLayout();
            as6.Dispose();
            return returnData;
        }

        /// <summary>
        /// ローカルファイルのパス文字列をサイト化のパス文字列に置換する
        /// </summary>
        /// <param name="localStringData">ローカルファイルのパス文字列データ</param>
        /// <returns>置換したサイト化のパス文字列データ</returns>
        private static string ReplaceHRefString_LocalToSite(string localStringData) {
            string localData = localStringData;
            string ImageFileNameExp = @"\.(jpg|jpeg|gif|png)";
            string hrefExp = @"\shref=((""file:///.{1}(:|\|)/[^""|>]*"")|(file:///.{1}(:|\|)/[^""|>\s]*(""|>|\s)))";
            System.Text.RegularExpressions.Regex convertRegex = new System.Text.RegularExpressions.Regex(hrefExp, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled);
            System.Text.RegularExpressions.Match regexMatch = convertRegex.Match(localData);
            string convertPath = string.Empty;

            // ローカルパス文字列を置換する
            while (regexMatch.Success) {
                // ローカルパスのドライブ部分のみ抜き出す
                int localIndex = regexMatch.Value.IndexOf("file:///", StringComparison.CurrentCultureIgnoreCase);
                string localDrivePath = string.Empty;
                if (localIndex < 0) {
                    regexMatch = regexMatch.NextMatch();
                    continue;
                }
                if (localIndex == 0) {
                    localDrivePath = regexMatch.Value.Substring(0, 1);
                } else {
                    localDrivePath = regexMatch.Value.Substring(0, localIndex);
                }

                // ローカルパスのファイル名のみ抜き出す
                int lastIndex = regexMatch.Value.LastIndexOf('/');
                string fileName = string.Empty;
                if (lastIndex >= 0) {
                    if (regexMatch.Value.Length - 1 > lastIndex) {
                        fileName = regexMatch.Value.Substring(lastIndex + 1, regexMatch.Value.Length - lastIndex - 1);
                    }
                }

                // ファイル名が画像ファイルであるかチェックする
                string replaceFolderName = "doc";
                if (!string.IsNullOrEmpty(fileName)) {
                    // The extension test is unanchored and case-insensitive, so .jpg, .jpeg, .gif
                    // or .png anywhere in the name, with its trailing delimiter still attached,
                    // selects img; any other name, including an empty one, goes to doc.
                    if (System.Text.RegularExpressions.Regex.IsMatch(fileName, ImageFileNameExp, System.Text.RegularExpressions.RegexOptions.IgnoreCase)) {
                        replaceFolderName = "img";
                    }
                }

                convertPath = localDrivePath + replaceFolderName + "/" + fileName;
                // Replace swaps every copy of the matched text, while NextMatch keeps walking the
                // original string.
                localData = localData.Replace(regexMatch.Value, convertPath);
                regexMatch = regexMatch.NextMatch();
            }
            return localData;
        }

        /// <summary>
        /// サイト化のパス文字列をローカルファイルのパス文字列に置換する
        /// </summary>
        /// <param name="SiteStringData">サイト化のパス文字列データ</param>
        /// <returns>置換したローカルファイルのパス文字列データ</returns>
        private static string ReplaceHRefString_SiteToLocal(string SiteStringData) {
            string localData = SiteStringData;
            string ImageFileNameExp = @"\.(jpg|jpeg|gif|png)";

            // sサイト化のフォルダのパスを取得する
            System.Uri fileUri = new System.Uri(AdvanceProperties.SitePath);
            string localSitePath = fileUri.AbsoluteUri + "local/";

            // Matches a whitespace-preceded href whose value starts with img/ or doc/, quoted or
            // unquoted, ignoring case.
            string hrefExp = @"\shref=((""(img|doc)/[^(""|>)]*"")|((img|doc)/[^(""|>|\s)]*(""|>|\s)))";
            System.Text.RegularExpressions.Regex convertRegex = new System.Text.RegularExpressions.Regex(hrefExp, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled);
            System.Text.RegularExpressions.Match regexMatch = convertRegex.Match(localData);
            string convertPath = string.Empty;

            // サイトパス文字列を置換する
            while (regexMatch.Success) {
                // ローカルパスのドライブ部分のみ抜き出す
                int siteIndex = regexMatch.Value.IndexOf("img/");
                // IndexOf here is case-sensitive while the regex ignores case, so a value such as
                // IMG/a.gif matches the pattern but finds neither folder and is left unchanged.
                if (siteIndex < 0) {
                    siteIndex = regexMatch.Value.IndexOf("doc/");
                }
                string siteDrivePath = string.Empty;
                if (siteIndex < 0) {
                    regexMatch = regexMatch.NextMatch();
                    continue;
                }
                if (siteIndex == 0) {
                    siteDrivePath = regexMatch.Value.Substring(0, 1);
                } else {
                    siteDrivePath = regexMatch.Value.Substring(0, siteIndex);
                }

                // ローカルパスのファイル名のみ抜き出す
                int lastIndex = regexMatch.Value.LastIndexOf('/');
                string fileName = string.Empty;
                if (lastIndex >= 0) {
                    if (regexMatch.Value.Length - 1 > lastIndex) {
                        fileName = regexMatch.Value.Substring(lastIndex + 1, regexMatch.Value.Length - lastIndex - 1);
                    }
                }

                // ファイル名が画像ファイルであるかチェックする
                string replaceFolderName = "doc";
                if (!string.IsNullOrEmpty(fileName)) {
                    if (System.Text.RegularExpressions.Regex.IsMatch(fileName, ImageFileNameExp, System.Text.RegularExpressions.RegexOptions.IgnoreCase)) {
                        replaceFolderName = "img";
                    }
                }

                convertPath = siteDrivePath + localSitePath + replaceFolderName + "/" + fileName;

                localData = localData.Replace(regexMatch.Value, convertPath);
                regexMatch = regexMatch.NextMatch();
            }
            return localData;
        }

        /// <summary>
        /// 指定されたローカルファイルのみに存在しているかをチェックする(ASQ内でのみ有効)
        /// </summary>
        public static bool IsAllowLocalFilePath(AxBrilevexWeCtl as6) {
            // Returns false at the first link that resolves to a local file whose path contains
            // neither the site's local\img\ nor local\doc\ folder; http links, values that fail to
            // parse and content with no links all leave the result true.
            string htmlValue = as6.Value;

            string currentPath = Directory.GetCurrentDirectory();
            // The trailing backslash makes Uri treat the current directory as a folder, so
            // ../a.jpg resolves beside it instead of replacing its last segment.
            if (!currentPath.EndsWith("\\")) {
                currentPath += "\\";
            }
            Uri currentUri = new Uri(currentPath);
            string localAbsolutePath = AdvanceProperties.SitePath + "local\\img\\";
            Uri localUri = new Uri(localAbsolutePath);
            // AbsolutePath gives the folder in URI form with forward slashes and percent-escaping,
            // the same form as uri.AbsolutePath below, so the two can be compared as substrings.
            string localAbsolutePathImage = localUri.AbsolutePath;

            localAbsolutePath = AdvanceProperties.SitePath + "local\\doc\\";
            localUri = new Uri(localAbsolutePath);
            string localAbsolutePathFile = localUri.AbsolutePath;

            // ';'や'<'などによって前後がつかめなくなる問題の対応として
            // uriのみをつかむ正規表現と組み合わせて探索する
            string httpUriPattern = @"(http|file):///?[^""<>/ ]+";
            System.Text.RegularExpressions.Regex httpUriRegex = new System.Text.RegularExpressions.Regex(httpUriPattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled);

            // 属性値を網羅する：=は無くてもいい　=の後に直接囲み無しで入ってるのもあり　先頭とURI末にスペースは無くてもいい
            string srcStringPattern = @"<.+?[=( *)|=(""|')|=( *""|')](?<url>(http://|file:///[a-zA-Z](:|\|)|\.{1,2}(/|\\))[^'""<>]+)[^>]*?>";
            System.Text.RegularExpressions.Regex yourRegex = new System.Text.RegularExpressions.Regex(srcStringPattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled);
            System.Text.RegularExpressions.Match m = yourRegex.Match(htmlValue);
            string convertPath = string.Empty;

            // URLの中に相対パスがあった場合対応できるように、親となるpath情報を与える
            while (m.Success) {
                try {
                    Uri uri;
                    string path = m.Groups["url"].Value;
                    // Values that look like absolute http or file URIs are parsed on their own;
                    // all others are resolved against the current directory.
                    if (httpUriRegex.IsMatch(path)) {
                        uri = new Uri(path);
                    } else {
                        uri = new Uri(currentUri, path);
                    }

                    // Only loopback file URIs are checked. The folder test is a case-insensitive
                    // substring match, so files in subfolders of local/img/ pass too; an exception
                    // while parsing one value skips only that value.
                    if (uri.IsFile && uri.IsLoopback) {
                        if ((uri.AbsolutePath.IndexOf(localAbsolutePathImage, StringComparison.OrdinalIgnoreCase) < 0) && (uri.AbsolutePath.IndexOf(localAbsolutePathFile, StringComparison.OrdinalIgnoreCase) < 0)) {
                            return false;
                        }
                    }
                } catch {
                    /* なにもしない */
                }
                m = m.NextMatch();
            }

            return true;
        }

    }
}
