/*
 * Runs startup work that ensures a DWORD value named "ais1.exe" under the LocalMachine
 * FEATURE_BROWSER_EMULATION key equals 8000. RegisterWebBrowserComponentKeyValue first asks
 * IsExistsSameRegistryKeyValue whether the value already has that name, kind and number. It calls
 * CreateRegistryKeyValue only when any of these differ. Exceptions from either step are logged and
 * reported with message "W071", and Run still continues.
 */
using System;
using Microsoft.Win32;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 共通で動作させる処理クラスです
    /// </summary>
    public class CommonProcess
    {
        /// <summary>ログ出力クラス</summary>
        private Logging log = null;

        /// <summary>クラスのインスタンスを初期化します</summary>
        public CommonProcess()
        {
            // The logger is tagged with CommonProcess, the type that declares this constructor.
            this.log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// 共通で動作させる処理を行います
        /// </summary>
        /// <returns>処理結果</returns>
        public bool Run()
        {
            //ブラウザーコントロールバージョンチェック・キーの追加
            if (!this.RegisterWebBrowserComponentKeyValue()) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 組み込みブラウザーのエミュレーションバージョンをレジストリで確認し、
        /// 登録されていなければ追加します。
        /// </summary>
        /// <returns>boolean</returns>
        private bool RegisterWebBrowserComponentKeyValue()
        {
            // Both the read and the write touch HKEY_LOCAL_MACHINE. An exception from either one,
            // such as a denied write, lands in the catch below rather than reaching Run.
            try
            {
                // 対応IEバージョン
                // 9999:最新版のブラウザでレンダリング
                // 9000:IE9         8888:IE8(標準モード)　8000:IE8         7999:IE7(標準モード)　7000:IE7
                if (!this.IsExistsSameRegistryKeyValue(@"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION", "ais1.exe", RegistryValueKind.DWord, 8000))
                {
                    this.log.Debug("create registry key value. [regkey=" + @"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION" + "]");
                    // An existing value with the wrong kind or number is replaced, not kept
                    // alongside the new one.
                    this.CreateRegistryKeyValue(@"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION", @"ais1.exe", RegistryValueKind.DWord, 8000);
                }
            }
            catch (Exception ex) {
                this.log.Error(ex);
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                // The user sees the message, and processing continues.
                msgBox.Show("W071");  //ブラウザエミュレーションエラー
                
            }
            // True is returned whether or not the registry step threw, so a failure shows up only
            // in the log and the message box.
            return true;
        }

        /// <summary>
        /// 同キー、同値、同タイプのレジストリがあるかをチェックする
        /// </summary>
        /// <param name="key">レジストリキー</param>
        /// <param name="valueName">パラメータ名</param>
        /// <param name="valueType">パラメータタイプ</param>
        /// <param name="value">値</param>
        /// <returns>true:ある false:ない</returns>
        private bool IsExistsSameRegistryKeyValue(string key, string valueName, RegistryValueKind valueType, object value)
        {
            // 読み込みの場合
            RegistryKey reg = Registry.LocalMachine.OpenSubKey(key);
            if (reg == null) {
                // A missing key counts as "not the same", which leads the caller to create it.
                return false;
            }

            // レジストリキー 存在チェック
            object tmp = reg.GetValue(valueName, null);
            // A missing value also counts as "not the same"; the key is closed before returning.
            if (tmp == null) {
                reg.Close();
                return false;
            }

            // レジストリキー 同タイプチェック
            if (reg.GetValueKind(valueName) != valueType) {
                // A value with the same name but a different kind, such as a string "8000", is
                // reported as different.
                reg.Close();
                return false;
            }
            else {
                reg.Close();

                // レジストリキー 同値チェック
                if (!value.Equals(tmp)) {
                    // A DWORD is read back as a boxed int, so Equals on the boxed 8000 compares
                    // the numbers. Any other number makes this false.
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// レジストリにキー/値を作成する
        /// </summary>
        /// <param name="key">キー</param>
        /// <param name="valueName">キーの名前</param>
        /// <param name="valueType">キーのタイプ</param>
        /// <param name="value">バリュー</param>
        private void CreateRegistryKeyValue(string key, string valueName, RegistryValueKind valueType, object value)
        {
            // 書き込みの場合
            RegistryKey reg = Registry.LocalMachine.OpenSubKey(key, true);
            // The key is first opened writable; if it does not exist, it and any missing parent
            // keys are created.
            if (reg == null) {
                reg = Registry.LocalMachine.CreateSubKey(key, RegistryKeyPermissionCheck.ReadWriteSubTree);
                if (reg == null) {
                    // Thrown if CreateSubKey still returns null; the caller's catch logs it.
                    throw new Exception("don't create registry key [" + key + "]");
                }
            }

            // レジストリキー 存在チェック 削除してから 作成しなおす
            if (reg.GetValue(valueName, null) != null) {
                // Any existing value is removed before the write. Passing false means a value that
                // has disappeared in the meantime causes no exception.
                reg.DeleteValue(valueName, false);
            }

            // レジストリキー 作成
            reg.SetValue(valueName, value, valueType);
            // The handle is not closed if SetValue throws.
            reg.Close();
        }
    }
}
