/*
 * Holds a four-part version number and converts it between a packed digit string (one major digit,
 * then four digits each for minor, release and build) and dotted text. SetVersion fills the fields
 * from a 9- or 13-digit string, the Get methods rebuild either form, and IsBig and IsSmall compare
 * two instances by parsing their 13-digit strings as numbers.
 */
using System;

using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// バージョン情報
    /// </summary>
    public class VersionInfo
    {

        /// <summary>
        /// Four-digit zero padding gives minor, release and build fixed widths, which SetVersion's
        /// fixed offsets and the numeric comparison in IsBig and IsSmall rely on.
        /// </summary>
        private const String FORMAT_STRING = "0000";
        private const String SEPARATE_CHAR = ".";

        private int major = 0;
        private int minor = 0;
        private int release = 0;
        private int build = 0;

        public int Major
        {
            set { major = value; }
            get { return major; }
        }

        public int Minor
        {
            set { minor = value; }
            get { return minor; }
        }

        public int Release
        {
            set { release = value; }
            get { return release; }
        }

        public int Build
        {
            set { build = value; }
            get { return build; }
        }


        /// <summary>
        /// バージョン情報の設定
        /// </summary>
        /// <param name="version">バージョン番号（9桁または13桁）</param>
        /// <returns></returns>
        public bool SetVersion(String version)
        {
            // The early return needs all three conditions at once. Null input or a too-short
            // numeric string instead reaches the try block, where Substring throws and the catch
            // returns false.
            long tmp_version = 0;
            // 形式チェック、空欄、9桁未満、数字以外
            if (version != null && version.Length < 9 && long.TryParse(version, out tmp_version) == false)
            {
                return false;
            }

            try
            {

                // Fixed offsets: "1006000000000" gives major 1 (index 0), minor 60 (1–4), release
                // 0 (5–8) and build 0 (9–12). If a later Substring throws, the fields assigned
                // before it have already been overwritten.
                major = AdvanceUtil.ConvInt(version.Substring(0, 1));
                minor = AdvanceUtil.ConvInt(version.Substring(1, 4));
                release = AdvanceUtil.ConvInt(version.Substring(5, 4));
                // A 9-digit string leaves build at whatever value it already held.
                if (version.Length >= 13)
                {
                    build = AdvanceUtil.ConvInt(version.Substring(9, 4));
                }
            }
            catch
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// バージョン番号の取得
        /// </summary>
        /// <returns>バージョン番号（9桁）</returns>
        public String GetVersion()
        {
            // Major is not padded, so the result has 9 characters only while major is a single
            // digit and minor and release are below 10000; other values do not read back correctly
            // through SetVersion.
            return (major.ToString() + minor.ToString(FORMAT_STRING) + release.ToString(FORMAT_STRING));
        }

        /// <summary>
        /// バージョン番号の取得（ビルド番号付き）
        /// </summary>
        /// <returns>バージョン番号（13桁）</returns>
        public String GetVersionFull()
        {
            return (major.ToString() + minor.ToString(FORMAT_STRING) + release.ToString(FORMAT_STRING) + build.ToString(FORMAT_STRING));
        }


        /// <summary>
        /// バージョン番号の取得
        /// </summary>
        /// <returns>バージョン番号（X.X.X）</returns>
        public String GetVersionToDot()
        {
            // No padding here: 1, 60, 0 gives "1.60.0".
            return (major.ToString() + SEPARATE_CHAR + minor.ToString() + SEPARATE_CHAR + release.ToString());
        }

        /// <summary>
        /// バージョン番号の取得（ビルド番号付き）
        /// </summary>
        /// <returns>バージョン番号（X.X.X.X）</returns>
        public String GetVersionFullToDot()
        {
            return (major.ToString() + SEPARATE_CHAR + minor.ToString() + SEPARATE_CHAR + release.ToString() + SEPARATE_CHAR + build.ToString());
        }

        /// <summary>
        /// バージョン情報のインスタンスのバージョンの大小
        /// </summary>
        /// <param name="ver">バージョン情報のインスタンス</param>
        /// <returns>自身が引数より大きければ：true、それ以外はfalse</returns>
        public bool IsBig(VersionInfo ver)
        {
            long thisVer = long.Parse(GetVersionFull());
            long chkVer = long.Parse(ver.GetVersionFull());

            if (thisVer > chkVer)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// バージョン情報のインスタンスのバージョンの大小
        /// </summary>
        /// <param name="ver">バージョン情報のインスタンス</param>
        /// <returns>自身が引数より小さければ：true、それ以外はfalse</returns>
        public bool IsSmall(VersionInfo ver)
        {
            // Same packing as IsBig, with the comparison reversed.
            long thisVer = long.Parse(GetVersionFull());
            long chkVer = long.Parse(ver.GetVersionFull());

            if (thisVer < chkVer)
            {
                return true;
            }

            return false;
        }

    }
}
