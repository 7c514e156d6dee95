/*
 * Turns version numbers into plain digit strings: one read from the first line of a text file with
 * its dots removed, and two built from the entry assembly's version, each part padded to two
 * digits. The file value is returned only when it is made solely of ASCII digits; otherwise the
 * result is an empty string.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;
using System.IO;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    class P0006Logic
    {
        #region - Constants -
        private const int CODE_PAGE_UTF8 = 65001;
        private const int CODE_PAGE_SJIS = 932;
        private const string DELIMITER_STRING = ".";

        #endregion

        /// <summary>
        /// get the version of system from the file.
        /// </summary>
        /// <param name="filePath">file path</param>
        /// <returns>version of system</returns>
        public string GetVersion(string filePath)
        {
            Encoding encode = Encoding.GetEncoding(CODE_PAGE_UTF8);

            string[] lines = File.ReadAllLines(filePath, encode);

            if (null != lines && lines.Length > 0)
            {
                string version = lines[0];

                // Dots are removed before the digit check, so "1.02.3" becomes "1023"; any other
                // character, such as a space or a letter, makes the result empty.
                version = version.Replace(DELIMITER_STRING, string.Empty);

                if (IsHalfWidthNumber(version))
                {
                    return version;
                }
                else
                {
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// get the version information of the program.
        /// </summary>
        /// <returns>version information of the program</returns>
        public string GetAssemblyVersion()
        {
            Assembly assembly = Assembly.GetEntryAssembly();
            Version version = assembly.GetName().Version;
            string result = version.Major.ToString("00")
                 + version.Minor.ToString("00")
                 + version.Revision.ToString("00");
            return result;
        }

        /// <summary>
        /// get the num which indicates the version of file.
        /// </summary>
        public string GetFileVersion()
        {
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location);
            // Unlike GetAssemblyVersion, the third part here is the build number from the file
            // version resource.
            string result = info.FileMajorPart.ToString("00")
                + info.FileMinorPart.ToString("00")
                + info.FileBuildPart.ToString("00");
            return result;
        }

        private bool IsHalfWidthNumber(string val)
        {
            if (AdvanceUtil.ConvString(val, string.Empty).Equals(string.Empty))
            {
                return false;
            }

            // The pattern [0-9] accepts only ASCII digits, so full-width digits are rejected.
            return Regex.IsMatch(val, "^[0-9]+$");
        }
    }
}
