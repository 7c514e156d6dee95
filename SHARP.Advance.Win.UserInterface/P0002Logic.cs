/*
 * Logic behind the mode-selection dialog. It sets the dialog's controls from the current edit mode
 * and from the stored next-display flag. On OK it saves the choice. When password management is on
 * ("1") and the admin mode is chosen, it first checks the site's limiting operation and, if that
 * is "A", requires the P0703 dialog to end with OK before anything is saved.
 */
using System;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// P0002 ロジッククラス
    /// </summary>
    class P0002Logic
    {



        /// <summary>
        /// フォーム初期化処理。
        /// </summary>
        /// <param name="rdbN">標準モードラジオボタン</param>
        /// <param name="rdbA">管理者モードラジオボタン</param>
        /// <param name="chkNextOpen">次回起動時確認チェックボックス</param>
        public void InitForm(RadioButton rdbN, RadioButton rdbA, CheckBox chkNextOpen)
        {
            // ラジオボタンを設定
            if (AdvanceProperties.EditMode.Equals("A"))
            {
                // Only the exact value "A" selects admin mode; every other value falls through to
                // standard mode.
                rdbA.Checked = true;
            }
            else
            {

                rdbN.Checked = true;
            }

            // 次回起動時確認チェックボックスのみ
            DtModeSelectDataAccess dac = new DtModeSelectDataAccess();
            // Only the check box comes from the database; the radio buttons reflect the in-memory
            // edit mode set above.
            ModeSelectInfoData dt = dac.GetModeSelectInfo(Convert.ToInt32(AdvanceProperties.SiteId));
            chkNextOpen.Checked = dt.NextDispFlg;
        }

        /// <summary>
        /// 変更情報をデータベースに登録。
        /// </summary>
        /// <param name="rdbN">標準モードラジオボタン</param>
        /// <param name="rdbA">管理者モードラジオボタン</param>
        /// <param name="chkNextOpen">次回起動時確認チェックボックス</param>
        /// <param name="form">P0002</param>
        /// <returns>True：登録した場合、False：パスワード入力がキャンセルされた場合</returns>
        public bool ChangeModeProc(RadioButton rdbN, RadioButton rdbA, CheckBox chkNextOpen, P0002 form)
        {
            bool rValue = false;

            ModeSelectInfoData dt = new ModeSelectInfoData();
            // The site id is converted here with AdvanceUtil.ConvInt, unlike InitForm, which uses
            // Convert.ToInt32.
            dt.SiteId = AdvanceUtil.ConvInt(AdvanceProperties.SiteId);

            // 管理者モード選択かどうか
            if (rdbA.Checked)
            {
                dt.StartMode = "A";
            }
            else
            {
                dt.StartMode = "N";
            }

            // 次回表示かどうか
            dt.NextDispFlg = chkNextOpen.Checked;


            // ModeSelectModeがnullの場合、初期化する（安全対策）
            if (AdvanceProperties.ModeSelectMode == null)
            {
                // This stores "0" in the shared property itself, so later readers also see "0"
                // instead of null, and the Equals call below cannot hit a null.
                AdvanceProperties.ModeSelectMode = "0";
            }

            // パスワード管理モードがONの場合
            if (AdvanceProperties.ModeSelectMode.Equals("1"))
            {
                // 管理者モードが選択されている場合
                if (dt.StartMode.Equals("A"))
                {
                    // 管理者モードへ移行の場合は、
                    // 管理者パスワード管理が入っているか確認

                    // データベースから制限主体を取得する
                    DtModeSelectDataAccess ds = new DtModeSelectDataAccess();
                    // The database is queried only on the path where password mode is "1" and "A"
                    // is chosen; all other paths set rValue to true without a query.
                    string limitingOperation = ds.GetLimitingOperation(dt.SiteId);
                    // 管理者だった場合
                    if (limitingOperation.Equals("A"))
                    {
                        // パスワード設定状態の状態ではない
                        AdvanceProperties.IsPasswordSettingMode = false;
                        // パスワード管理へ誘導
                        P0703 f = new P0703();
                        // The password dialog is owned by the mode dialog's owner. It is disposed
                        // only after its result has been read into R.
                        DialogResult R = f.ShowDialog(form.Owner);
                        f.Dispose();
                        // 入力が確定された場合
                        if (R == DialogResult.OK)
                        {
                            rValue = true;
                        }
                        else
                        {
                            // Any result other than OK, such as Cancel, leaves rValue false, so
                            // nothing is saved and the mode stays unchanged.
                            rValue = false;
                        }
                    }
                    // 一般だった場合
                    else
                    {
                        rValue = true;
                    }
                }
                // 標準モードが選択されている場合
                else
                {
                    rValue = true;
                }
            }
            // パスワード管理モードがOFFの場合
            else
            {
                rValue = true;
            }


            // 変更情報を登録して、ジョブをスケジュール
            if (rValue)
            {
                // One access object is shared by the update and the job scheduling, so both run
                // inside the transaction begun on the next line.
                AdvanceDataAcccessUtil acc = new AdvanceDataAcccessUtil();
                acc.BeginTrans();

                Update(dt, acc);

                JobSchedule js = new JobSchedule();
                js.Schedule("P0002", acc);

                // EditMode changes only after the update and the scheduling return. If either
                // throws, the in-memory mode keeps its old value and the exception reaches the
                // caller.
                AdvanceProperties.EditMode = dt.StartMode;
            }

            return rValue;
        }

        /// <summary>
        /// 変更情報をデータベースに登録。
        /// </summary>
        /// <param name="msid">ModeSelectInfoData</param>
        /// <param name="dac">AdvanceDataAcccessUtil</param>
        private void Update(ModeSelectInfoData msid, AdvanceDataAcccessUtil dac)
        {
            DtModeSelectDataAccess ds = new DtModeSelectDataAccess();
            ds.UpdateModeSelectInfo(msid, dac);
        }

    }
}
