using System;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;
using System.Threading;
using System.IO;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// アイスワン起動処理クラス。
    /// </summary>
    internal static class Program
    {
        #region 定義
        /// <summary>
        /// Mutexオブジェクト
        /// </summary>
        private static Mutex mutex;

        /// <summary>
        /// 二重起動を確かめるロックファイル（Mono では名前付きミューテックスがプロセス間で共有されないため）
        /// </summary>
        private static FileStream instanceLock;
        
        // データベースのバージョンがフラグ
        private static bool isDBVersionBig = false;
        
        #endregion
        #region メソッド
        /// <summary>
        /// アプリケーションのメイン エントリポイントです。
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // The handler is attached before anything else so that errors thrown on the UI thread
            // during startup and while the menu runs reach the logger instead of the default
            // dialog.
            try
            {
                // 捕捉されなかった例外に対するスレッド例外ハンドラを追加
                Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            }
            catch
            {
                // エラーがあってもスルー
            }

            //二重起動防止
            mutex = new Mutex(false, "アイスワン");   //ミューテックスオブジェクト宣言
            // A zero timeout makes this a non-blocking test; false means another process already
            // owns the named mutex. The static field keeps the mutex referenced for the life of
            // Main so ownership is not lost early.
            // On Mono a named mutex is not shared between processes, so a lock on a file in the
            // application folder (released when the process ends) is checked as well.
            if (!mutex.WaitOne(0, false) || !LockInstanceFile())            //アプリケーション起動中かどうか
            {
                // A second copy shows a warning and exits before touching the database, so two
                // processes never upgrade the same file at once.
                AdvanceMessageBox box = new AdvanceMessageBox();
                box.Show("W035"); //"既に起動しています"
                return;                         //プログラムの立ち上げ中止
            }

            //Perlバージョンチェック
            if (!AdvanceUtil.IsPerlVersion())
            {
                //"AdvanceのPerlのバージョンは、5.8.8.820です。
                AdvanceMessageBox box = new AdvanceMessageBox();
                // With the wrong Perl version the app only shows the message and ends; no database
                // upgrade is attempted.
                box.Show("E009", "5.8.8.820");
            }
            else
            {
                // The upgrade must finish before CommonProcess runs, because later startup work
                // reads the upgraded database.
                if (!AppVersionUp())
                {
                    return;
                }

                //DB操作コントロールをオブジェクト作成。
                CommonProcess comPro = new CommonProcess();

                //共通メソッドを実行して、初期処理を行う。
                if (!comPro.Run())
                {
                    // A failed common initialization ends startup without opening the menu.
                    return;
                }

                //Windowsの標準のスタイルが有効になるように設定
                Application.EnableVisualStyles();

                //コントロールの描画をGDIになるように設定
                Application.SetCompatibleTextRenderingDefault(false);

                //緑化メインメニューを表示
                Application.Run(new M0001(isDBVersionBig));
            }
        }

        /// <summary>
        /// アプリケーションフォルダのロックファイルを排他ロックする
        /// </summary>
        /// <returns>ロックできた場合（他に起動していない）：true</returns>
        private static bool LockInstanceFile()
        {
            try
            {
                instanceLock = new FileStream(Path.Combine(AdvanceProperties.AppPath, "ais1.lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                instanceLock.Lock(0, 1);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        /// <summary>
        /// 捕捉されなかった例外に対するスレッド例外ハンドラ
        /// </summary>
        /// <param name="sender">イベント送出元</param>
        /// <param name="e">例外情報</param>
        public static void Application_ThreadException(object sender,
            ThreadExceptionEventArgs e)
        {
            // Nothing is logged or shown when the event carries no exception.
            if (e.Exception != null)
            {
                // Failures inside the handler are swallowed so that reporting an error cannot
                // raise a second unhandled exception.
                try
                {
                    // ログ開始
                    Logging log = new Logging(
                        System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

                    // ログレベル＝「FATAL」で出力
                    log.Fatal(e.Exception);

                    // メッセージ「予期せぬエラーが発生しました」を表示
                    AdvanceMessageBox messageBox = new AdvanceMessageBox();
                    messageBox.ShowUnKnownError();
                }
                catch
                {
                    // エラーがあってもスルー
                }
            }
        }

        /// <summary>
        /// Returns false only for an upgrade error or an exception; a database newer than the app
        /// still returns true, so startup goes on with isDBVersionBig set and the menu receives
        /// that flag.
        /// </summary>
        private static bool AppVersionUp()
        {
            //バージョンアップ用ログ
            Logging log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

            //ログファイル 新規の場合は、------・・・・セパレータ挿入
            log.Info(@"----------------------------------------------------------------------");

            AdvanceMessageBox box = null;

            try
            {
                //メッセージボックス用
                box = new AdvanceMessageBox();

                //バージョンアップ用コントローラをオブジェクト作成
                VersionUpControl versionUpControl = new VersionUpControl(log);

                //バージョンアップ
                VersionUpControl.VersionUpResult result = versionUpControl.VersionUp();
                // Only UPDATE_ERROR stops startup; the other results fall through to return true.
                switch (result)
                {
                    //バージョンアップ無し
                    case VersionUpControl.VersionUpResult.UPDATE_NONE:
                        //処理なし
                        break;
                    //バージョンアップ成功
                    case VersionUpControl.VersionUpResult.UPDATE_OK:
                        //処理なし
                        break;
                    //データベースのバージョンがアプリケーションより新しい
                    case VersionUpControl.VersionUpResult.UPDATE_ERROR_DB_VERSION_BIG:
                        //エラーメッセージを表示
                        box.Show("E012", "アイスワン");
                        //フラグを更新
                        isDBVersionBig = true;
                        // The flag is set after the message so the menu can limit what it allows
                        // on a newer database.
                        break;
                    //バージョンアップ異常終了
                    case VersionUpControl.VersionUpResult.UPDATE_ERROR:
                        //エラーメッセージを表示
                        box.Show("E013");
                        return false;
                }
            }
            catch (Exception ex)
            {
                //バージョンアップ　異常終了　捕捉せず
                log.Error(ex);

                //メッセージ「予期せぬエラーが発生しました」を表示
                box = new AdvanceMessageBox();
                box.ShowUnKnownError();
                // The exception from VersionUp arrives here after the database has already been
                // restored from backup.
                return false;
            }

            return true;
        }
        #endregion
    }
}
