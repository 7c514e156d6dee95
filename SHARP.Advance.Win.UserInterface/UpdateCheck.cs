/*
 * Checks version strings. ConvertVersionNumber turns dotted text into a digits-only string, or an
 * empty string when the input is invalid. IsLatest compares such a string, as an integer, against
 * the application's own version.
 */
using System;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 最新版確認クラスです。
    /// </summary>
    public class UpdateCheck
    {
        /// <summary>区切り文字</summary>
        private const string DELIMITER_STRING = ".";

        /// <summary>
        /// クラスのインスタンスを初期化します。
        /// </summary>
        public UpdateCheck()
        {
        }

        /// <summary>
        /// 指定したバージョン番号の妥当性を調べます。
        /// </summary>
        /// <param name="version">バージョン番号</param>
        /// <returns>区切り文字を除いたバージョン番号（不正な場合は空文字）</returns>
        public string ConvertVersionNumber(string version)
        {
            // 引数が未入力であれば空文字
            if (!(string.IsNullOrEmpty(version)))
            {
                // Dots are removed before trimming. " 1.60.02 " becomes "16002", while "1. 60"
                // keeps an inner space and fails the check below.
                string localVersion = version.Replace(DELIMITER_STRING, string.Empty).Trim();

                // 数値以外の文字が含まれていた場合は不正
                if (System.Text.RegularExpressions.Regex.IsMatch(localVersion, @"^[0-9]+$"))
                {
                    return localVersion;
                }
                else
                {
                    // Any non-digit left after removing the dots, such as the letter in "1.6a",
                    // makes the version invalid.
                    return string.Empty;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// 指定したバージョン番号がアプリケーションのバージョン番号以下かを調べます。
        /// </summary>
        /// <param name="version">バージョン番号</param>
        public bool IsLatest(string version)
        {
            int check = AdvanceUtil.ConvInt(version);
            // The application version is read with GetAppVersion(false) and converted the same way
            // as the argument.
            int app = AdvanceUtil.ConvInt(AdvanceUtil.GetAppVersion(false));

            // Only a strictly higher number means a newer version exists; an equal number still
            // counts as latest.
            if (check > app)
            {
                return false;
            }

            return true;
        }
    }
}
