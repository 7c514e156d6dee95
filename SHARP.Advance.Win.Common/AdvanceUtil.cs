/*
 * Static helpers used across the application: converters that turn null, DBNull or unreadable
 * values into a default instead of throwing, input checks for master data, settings text and site
 * file names, a Perl check that runs the interpreter and parses what it prints, version text read
 * from this assembly's file version, and image path and copy helpers rooted at AdvanceProperties
 * paths. Each one-argument converter calls its two-argument form with a fixed default. Nothing
 * here keeps state between calls.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;

namespace SHARP.Advance.Win.Common
{
    /// <summary>
    /// ADVANCE基盤の変換・チェック用ユーティリティクラス
    /// </summary>
    public static class AdvanceUtil
    {
        #region 変換
        /// <summary>
        /// 文字列に変換する（null・DBNullは空文字）
        /// </summary>
        public static string ConvString(object value)
        {
            return ConvString(value, string.Empty);
        }

        /// <summary>
        /// 文字列に変換する（null・DBNullは既定値）
        /// </summary>
        public static string ConvString(object value, string defaultValue)
        {
            if (value == null || value is DBNull)
            {
                return defaultValue;
            }
            // Any other value uses its own ToString, so a DateTime or decimal is formatted by the
            // current culture.
            return value.ToString();
        }

        /// <summary>
        /// 整数に変換する（変換できない場合は0）
        /// </summary>
        public static int ConvInt(object value)
        {
            return ConvInt(value, 0);
        }

        /// <summary>
        /// 整数に変換する（変換できない場合は既定値）
        /// </summary>
        public static int ConvInt(object value, int defaultValue)
        {
            try
            {
                if (value == null || value is DBNull)
                {
                    return defaultValue;
                }
                // Strings are trimmed and parsed as plain integers: " 42 " gives 42, while "4.2"
                // or "1,000" fail TryParse and give the default without throwing.
                if (value is string)
                {
                    int result;
                    return int.TryParse(((string)value).Trim(), out result) ? result : defaultValue;
                }
                // Other types go through Convert.ToInt32, which rounds a fraction to the nearest
                // even integer (2.5 becomes 2) and throws on overflow or an unsupported type; the
                // catch turns those throws into the default.
                return Convert.ToInt32(value);
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// 真偽値に変換する（変換できない場合は偽）
        /// </summary>
        public static bool ConvBoolean(object value)
        {
            return ConvBoolean(value, false);
        }

        /// <summary>
        /// 真偽値に変換する（変換できない場合は既定値）
        /// </summary>
        public static bool ConvBoolean(object value, bool defaultValue)
        {
            try
            {
                if (value == null || value is DBNull)
                {
                    return defaultValue;
                }
                if (value is string)
                {
                    bool result;
                    // bool.TryParse accepts only "true" or "false" in any letter case, so "1" or
                    // "yes" give the default.
                    return bool.TryParse(((string)value).Trim(), out result) ? result : defaultValue;
                }
                // Numbers go through Convert.ToBoolean, where zero is false and any other value is
                // true.
                return Convert.ToBoolean(value);
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// 数値に変換する（変換できない場合は既定値）
        /// </summary>
        public static decimal ConvDecimal(object value, decimal defaultValue)
        {
            try
            {
                if (value == null || value is DBNull)
                {
                    return defaultValue;
                }
                // Strings are parsed with the current culture's number format; a parse failure, an
                // overflow or an unsupported type falls to the default.
                return Convert.ToDecimal(value);
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// 日付に変換する（変換できない場合は既定値）
        /// </summary>
        public static DateTime ConvDateTime(object value, DateTime defaultValue)
        {
            try
            {
                if (value == null || value is DBNull)
                {
                    return defaultValue;
                }
                // A string is read with the current culture's date format; an unreadable value
                // lands in the catch and returns the default.
                return Convert.ToDateTime(value);
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// DBNullをnullに変換する
        /// </summary>
        public static object ConvDBNullToNull(object value)
        {
            // Every value other than DBNull is returned untouched, including null.
            return value is DBNull ? null : value;
        }
        #endregion

        #region 入力チェック
        /// <summary>
        /// マスタ入力値が不正か調べる（制御文字を含む場合に真。未入力は正しい）
        /// </summary>
        /// <param name="text">入力値</param>
        /// <param name="singleLine">1行の入力か（複数行の入力なら改行を許可する）</param>
        /// <returns>不正な場合真</returns>
        public static bool IsValidMasterData(string text, bool singleLine)
        {
            // Null or empty input counts as valid, so the method returns false.
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }
            // Stops at the first control character. In single-line input CR and LF count too, so
            // "a\nb" is invalid when singleLine is true and valid when it is false, while a tab is
            // invalid either way.
            foreach (char c in text)
            {
                // 複数行入力の改行は許可する
                if (char.IsControl(c) && (singleLine || (c != '\r' && c != '\n')))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 設定入力値が不正か調べる（シングルクオートを含む場合に真）
        /// </summary>
        /// <param name="text">入力値</param>
        /// <returns>不正な場合真</returns>
        public static bool IsValidConfigData(string text)
        {
            // Null is treated as valid; any single quote anywhere makes the result true.
            return text != null && text.IndexOf('\'') >= 0;
        }

        /// <summary>
        /// サイトで使用できるファイル名か調べる（半角英数字と「-」「_」「.」のみ）
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <returns>使用できる場合真</returns>
        public static bool IsValidFileName(string fileName)
        {
            // A dot may only separate non-empty runs of ASCII letters, digits, '_' and '-':
            // "top-1.min.js" passes, while ".htaccess", "a..b", "a." and any name with a space or
            // a non-ASCII letter fail.
            return !string.IsNullOrEmpty(fileName) && Regex.IsMatch(fileName, @"^[0-9A-Za-z_\-]+(\.[0-9A-Za-z_\-]+)*$");
        }
        #endregion

        #region バージョン
        /// <summary>
        /// Perlのバージョンが動作保証バージョン（Const.PERL_ALLOW_VERSION）か調べる
        /// </summary>
        /// <returns>動作保証バージョンの場合真</returns>
        public static bool IsPerlVersion()
        {
            try
            {
                // Runs the configured Perl executable with the version argument and captures its
                // standard output without a console window; redirection requires UseShellExecute
                // to be false.
                ProcessStartInfo info = new ProcessStartInfo(Const.PERL_EXE, Const.PERL_VERSION_ARGUMENT);
                info.UseShellExecute = false;
                info.RedirectStandardOutput = true;
                info.CreateNoWindow = true;
                string output;
                using (Process process = Process.Start(info))
                {
                    // Output is read to the end before WaitForExit, so the child cannot block on a
                    // full output pipe.
                    output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                }
                // 例："This is perl, v5.8.8 built for ..." と "Binary build 820 ..."
                Match version = Regex.Match(output, @"v(\d+\.\d+\.\d+)");
                Match build = Regex.Match(output, @"Binary build (\d+)");
                if (!version.Success || !build.Success)
                {
                    return false;
                }
                return Const.PERL_ALLOW_VERSION == version.Groups[1].Value + "." + build.Groups[1].Value;
            }
            catch
            {
                // Perlが見つからない場合
                return false;
            }
        }

        /// <summary>
        /// アプリケーションのファイルバージョン情報を取得する
        /// </summary>
        public static FileVersionInfo GetAppFileInfo()
        {
            // GetExecutingAssembly is the assembly that holds this code, so the version read is
            // that of this library's file.
            return FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>
        /// アプリケーションのバージョン番号を取得する（例："1.60.06"、区切り無しは"16006"）
        /// </summary>
        /// <param name="isDelimiter">区切り文字「.」を付けるか</param>
        public static string GetAppVersion(bool isDelimiter)
        {
            FileVersionInfo info = GetAppFileInfo();
            string delimiter = isDelimiter ? "." : string.Empty;
            // The major part is not padded, and minor and build are padded to two digits: 2, 5, 12
            // gives "2.05.12" or "20512". A part of 100 or more keeps all its digits, and the
            // revision part is not used.
            return info.FileMajorPart.ToString("0") + delimiter
                + info.FileMinorPart.ToString("00") + delimiter
                + info.FileBuildPart.ToString("00");
        }
        #endregion

        #region サイトの画像
        /// <summary>
        /// サイトの画像（"img/xxx.jpg"）のローカルパスを作成する
        /// </summary>
        /// <param name="imgName">画像のパス</param>
        /// <returns>ローカルのimgフォルダのパス</returns>
        public static string CreateImgWinPath(string imgName)
        {
            // Only the text after the last '/' is kept, so "img/top/logo.png" maps to logo.png in
            // the site's local image folder. A name with no '/' is used whole, and a null name
            // throws.
            return AdvanceProperties.SitePath + Const.LOCAL_FOLDER + "\\" + Const.IMG_FOLDER + "\\"
                + imgName.Substring(imgName.LastIndexOf('/') + 1);
        }

        /// <summary>
        /// 新しいデフォルト画像をサイトのimgフォルダにコピーする（既にある画像はそのまま）
        /// </summary>
        public static void CopyNewDefaultImageToMySite()
        {
            string srcFolder = AdvanceProperties.AppPath + Const.SYS_FOLDER + "\\" + Const.IMG_FOLDER + "\\";
            string destFolder = AdvanceProperties.SitePath + Const.LOCAL_FOLDER + "\\" + Const.IMG_FOLDER + "\\";
            // CreateDirectory does nothing when the folder already exists, so the copy loop can
            // rely on it.
            Directory.CreateDirectory(destFolder);
            foreach (string file in AdvanceProperties.NewDefaultImageFile)
            {
                // An image that already exists in the site is never overwritten, whatever its
                // content, and File.Copy is called without overwrite.
                if (!File.Exists(destFolder + file))
                {
                    File.Copy(srcFolder + file, destFolder + file);
                }
            }
        }
        #endregion
    }
}
