/*
 * Wraps one log4net logger per declaring type. The first construction in the process attaches a
 * single UTF-8 file appender to the root of this assembly's repository at Debug level, so every
 * instance writes through that same appender. The level methods pass each message straight to
 * log4net.
 */
using System;
using System.IO;
using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace SHARP.Advance.Win.Common
{
    /// <summary>
    /// ログ出力クラス（log4netに委譲し、アプリケーションフォルダの logs\ais1.log に出力する）
    /// </summary>
    public class Logging
    {
        /// <summary>
        /// ログ出力の初期化済みフラグ
        /// </summary>
        private static bool configured = false;

        /// <summary>
        /// ロガー
        /// </summary>
        private readonly ILog log;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="declaringType">ログを出力するクラス</param>
        public Logging(Type declaringType)
        {
            // Configuration runs before the logger is fetched, so the first message from this
            // instance already reaches the file.
            Configure();
            log = LogManager.GetLogger(declaringType);
        }

        /// <summary>
        /// ログファイルへの出力を設定する
        /// </summary>
        private static void Configure()
        {
            // The static flag is checked under a lock on the type, so setup happens once even when
            // several threads create loggers at the same time. Without it each call would add
            // another appender and every line would be written more than once.
            lock (typeof(Logging))
            {
                if (configured)
                {
                    return;
                }
                PatternLayout layout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline");
                // log4net applies layout and appender settings only after ActivateOptions is
                // called on them.
                layout.ActivateOptions();
                FileAppender appender = new FileAppender();
                appender.File = Path.Combine(Path.Combine(AdvanceProperties.AppPath, Const.LOG_FOLDER), Const.LOG_FILE_NAME);
                appender.AppendToFile = true;
                appender.Encoding = System.Text.Encoding.UTF8;
                // MinimalLock opens the file only for each write, so other processes can also
                // append to it.
                appender.LockingModel = new FileAppender.MinimalLock();
                appender.Layout = layout;
                appender.ActivateOptions();
                Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository(typeof(Logging).Assembly);
                hierarchy.Root.AddAppender(appender);
                hierarchy.Root.Level = log4net.Core.Level.Debug;
                hierarchy.Configured = true;
                configured = true;
            }
        }

        /// <summary>デバッグログ</summary>
        public void Debug(object message) { log.Debug(message); }

        /// <summary>情報ログ</summary>
        public void Info(object message) { log.Info(message); }

        /// <summary>警告ログ</summary>
        public void Warn(object message) { log.Warn(message); }

        /// <summary>エラーログ</summary>
        public void Error(object message) { log.Error(message); }

        /// <summary>致命的エラーログ</summary>
        public void Fatal(object message) { log.Fatal(message); }
    }
}
