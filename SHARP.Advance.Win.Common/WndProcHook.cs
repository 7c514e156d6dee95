/*
 * Subclasses a control's native window through NativeWindow, so that a delegate sees every message
 * before default processing and may rewrite it. It attaches to the handle at once if one exists,
 * or when the handle is created, and releases it when the handle is destroyed. Disposing releases
 * the handle without detaching the event handlers.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;

namespace SHARP.Advance.Win.Common
{
    /// <summary>
    /// WndProc 処理をフックする
    /// </summary>
    public class WndProcHook : NativeWindow , IDisposable
    {
        /// <summary>
        /// （フックした）メッセージを渡すデリゲート
        /// </summary>
        /// <param name="sender">フック対象のコントロール</param>
        /// <param name="m">メッセージ</param>
        public delegate void WndProcDelegate(object sender, ref Message m);

        /// <summary>
        /// コントロールのタイプを取得
        /// </summary>
        /// <returns></returns>
        public Type GetControlType()
        {
            // Throws if control is null; the constructor always assigns it.
            return control.GetType();
        }

        /// <summary>
        /// コントロール
        /// </summary>
        Control control = null;

        /// <summary>
        /// デリゲート
        /// </summary>
        WndProcDelegate handler = null;

        /// <summary>
        /// （フックした）メッセージを渡すデリゲータ
        /// </summary>
        /// <remarks>
        /// フックした関数でメッセージを判定し、処理不要であれば
        /// メッセージを書き換えてから base.WndProc に渡す。
        /// </remarks>
        public WndProcHook(Control ctrl, WndProcDelegate wndProc)
	    {
             // ハンドルが生成されているか調べ、まだなら、OnHandleCreated()を呼ぶ
            if (ctrl.IsHandleCreated)
                OnHandleCreated(ctrl, new EventArgs());
            else
                ctrl.HandleCreated += new EventHandler(OnHandleCreated);
            
            // ハンドルが破棄されているか調べ、まだなら、OnHandleDestroyed()を呼ぶ
            ctrl.HandleDestroyed += new EventHandler(OnHandleDestroyed);
            control = ctrl;
            handler = wndProc;
	    }

        /// <summary>
        /// AssignHandle makes this object's WndProc receive the control's messages from now on.
        /// </summary>
        internal void OnHandleCreated(object sender, EventArgs e)
        {
            // （フックした相手の）ハンドルを取得する
            AssignHandle(((Control)sender).Handle);
        }

        /// <summary>
        /// ReleaseHandle restores the window's previous procedure, after which the delegate no
        /// longer sees messages.
        /// </summary>
        internal void OnHandleDestroyed(object sender, EventArgs e)
        {
            // 取得したハンドルを解放 ReleaseHandle()
            ReleaseHandle();
        }

        /// <summary>
        /// ウィンドウプロシージャ
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // デリゲートプへ処理を渡す
            handler(control, ref m);
            // Runs after the delegate, so it sees the possibly rewritten message; for example, a
            // Msg changed to WM_NULL is not processed as the original message.
            base.WndProc(ref m);
        }

        #region 実装 IDisposable
        /// <summary>
        /// オブジェクトが不要になったことを示す
        /// </summary>
        void Dispose()
        {
            // Only the handle is released; the HandleCreated and HandleDestroyed subscriptions
            // remain on the control.
            OnHandleDestroyed(control, new System.EventArgs());
        }

        void IDisposable.Dispose()
        {
            this.Dispose();
        }
        #endregion 実装 IDisposable
    }
}
