/*
 * Implements a product list screen that searches items, shows them in a grid bound to
 * ultraDataSource1, and lets the user tick rows to delete, export the loaded rows to CSV, assign a
 * group, or open edit dialogs. Two search paths fill the grid: Search uses the combo index and
 * space-separated keywords, and OptionSearch uses the result and condition tables that the P0004
 * dialog leaves in AdvanceProperties.SearchOptionDataSet. Each successful search records how it
 * ran, through saveSearchObjectNo, saveKeywords, DtCondition and isOptionReSearch, so later
 * actions can redo the same search with isReSearch true and refresh the grid without reading the
 * inputs again. Every handler catches exceptions itself, logs them and shows the generic error
 * box, so nothing is passed on to the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using SHARP.Advance.Win.UserInterface;
using SHARP.Advance.Win.UserInterfaceLogic;

namespace SHARP.Advance.Win.UserInterface {
    /// <summary>
    ///商品情報一覧
    /// </summary>
    public partial class S0301 : BaseSubForm {

        #region メッセージを格納する変数

        // 検索結果なし
        const string MESSAGE_ID_I002 = "I002";
        // 削除成功
        const string MESSAGE_ID_I003 = "I003";
        // 削除対象の選択なし
        const string MESSAGE_ID_I004 = "I004";
        // CSVファイル出力成功
        const string MESSAGE_ID_I018 = "I018";
        // 削除しますか？
        const string MESSAGE_ID_Q006 = "Q006";

        // 対象のデータはありません
        const string MESSAGE_ID_W036 = "W036";

        // キーワードを入力してください
        const string MESSAGE_ID_W060 = "W060";

        #endregion

        #region メンバ変数

        /// <summary>
        /// クリックされた検索対象コンボボックスのNoを保存しておくメンバ
        /// </summary>
        private int saveSearchObjectNo;

        /// <summary>
        /// クリックされた検索ボタンで使われたキーワードを保存しておくメンバ
        /// </summary>
        private string[] saveKeywords;

        //DtResult
        private DataTable DtResult;

        //DtSubResult
        private DataTable DtCondition;

        //Logging
        private Logging log;

        /// <summary>
        /// 直前の検索が検索オプションによるものかどうか
        /// </summary>
        private bool isOptionReSearch = false;

        /// <summary>
        /// 一度でも検索を行ったかどうか
        /// </summary>
        private bool SearchedOnce = false;

        #endregion

         #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public S0301() {
            // Builds the controls first, so the fields for the grid, combo and labels are set
            // before any handler or the logger is used.
            InitializeComponent();

            // The logger is tagged with the type that declares this constructor, which is S0301.
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }
        #endregion

        #region イベントハンドラ

        #region Form_onLoad
        // フォームの初期化
        private void S0301_Load(object sender, EventArgs e) {
            // Moving the selection from none to index 0 ("すべて") raises
            // cmbSearch_SelectedIndexChanged, which disables the keyword box.
            try {
                // 検索種別
                cmbSearch.SelectedIndex = 0;
            }
            catch(Exception ex) {
                log.Error(ex);
                AdvanceMessageBox box = new AdvanceMessageBox();
                box.ShowUnKnownError();
            }
        }
        #endregion

        #region 検索コンボボックスの選択を切り替える
        // 検索コンボボックスで選択があった場合
        private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e) {
            // Index 0 is "すべて", a search over all items that needs no keywords, so the text box is
            // enabled only for the other search types.
            try {
                // 「全て」の場合は検索文字入力欄を無効化する
                txbSearchString.Enabled = (cmbSearch.SelectedIndex != 0);
            }
            catch(Exception ex) {
                log.Error(ex);
                AdvanceMessageBox box = new AdvanceMessageBox();
                box.ShowUnKnownError();
            }
        }
        #endregion

        #region 検索・検索オプションボタンクリック
        // 検索
        private void btnSearch_Click(object sender, EventArgs e) {
            // マウスカーソルを砂時計アイコンに変更する
            Cursor cursor = Cursor.Current;
            // The old cursor is saved first so the finally block can put it back, even when Search
            // returns false or throws.
            Cursor.Current = Cursors.WaitCursor;

            try { 
                // 検索実行
                if (!Search(false)) {
                    // Search has already shown the "enter a keyword" message when it returns
                    // false, so returning here avoids a second message.
                    return;
                }

                // 検索結果が0件だった場合
                if (lblNumberDisplay.Text == "0") {
                    // 商品情報が存在しないメッセージ
                    AdvanceMessageBox MsgBox = new AdvanceMessageBox();
                    // Checks the label text, not a count, because Search writes the row count into
                    // lblNumberDisplay; a value of "0" means the search ran and found nothing.
                    MsgBox.Show(MESSAGE_ID_I002);
                }
            }
            catch (Exception ex) {
                log.Error(ex);
                AdvanceMessageBox box = new AdvanceMessageBox();
                box.ShowUnKnownError();
            }
            finally {
                // マウスカーソルを元のアイコンに戻す
                Cursor.Current = cursor;
            }
        }
        #endregion

        #region 検索オプション
        /// <summary>
        /// 検索オプションのリンクをクリックされた場合
        /// </summary>
        private void llbSearchOption_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // マウスカーソルを砂時計アイコンに変更する
            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            try {
                // 検索実行
                if (!OptionSearch(false)) {
                    // OptionSearch returns false when the option dialog is cancelled, and in that
                    // case the grid is left as it was.
                    return;
                }

                // 検索結果が0件だった場合
                if (lblNumberDisplay.Text == "0") {
                    // 商品情報が存在しないメッセージ
                    AdvanceMessageBox msg = new AdvanceMessageBox();
                    msg.Show(MESSAGE_ID_I002);
                }
            }
            catch (Exception ex) {
                log.Error(ex);
                AdvanceMessageBox box = new AdvanceMessageBox();
                box.ShowUnKnownError();
            }
            finally {
                // マウスカーソルを元のアイコンに戻す
                Cursor.Current = cursor;
            }
        }
        #endregion

        #region マスタ登録・編集
        /// <summary>
        /// ボタンクリック
        /// </summary>
        private void btnMasterRegistrationEditPopup_Click(object sender, EventArgs e) {
            // The master dialog is shown without checking its result, so the list is refreshed
            // after every close, but only once a search has been run.
            try {
                // マスタ編集画面のインスタンスを生成
                P0306 frmChild = new P0306();

                // マスタ登録・編集画面を呼びます
                frmChild.ShowDialog(this);

                // 一度も検索を行わなかった場合
                if (!SearchedOnce) {
                    // Without an earlier search there are no saved conditions to repeat, so the
                    // grid stays empty.
                    return;
                }

                // 画面の復元
                if (isOptionReSearch) {
                    // The list is refreshed with whichever search filled the grid last, using the
                    // values saved at that time and not the current inputs.
                    this.OptionSearch(true);
                }
                else {
                    this.Search(true);
                }
            }
            catch (Exception ex) {
                log.Error(ex);
                AdvanceMessageBox box = new AdvanceMessageBox();
                box.ShowUnKnownError();
            }
        }
        #endregion

        #region 商品登録・編集
        /// <summary>
        /// ボタンクリック
        /// </summary>
        private void btnCommodityRegistrationEdit_Click(object sender, EventArgs e) {
            try {
                // 商品登録・編集画面のインスタンスを生成
                P0311 frmChild = new P0311();
                // Opens the product dialog in add mode; the list is refreshed only when that
                // dialog returns OK.
                frmChild.InitAddMode();

                // ADDモードで画面遷移
                if (frmChild.ShowDialog(this) != System.Windows.Forms.DialogResult.OK) {
                    return;
                }

                // 画面の復元
                if (isOptionReSearch) {
                    this.OptionSearch(true);
                }
                else {
                    this.Search(true);
                }
            }
            catch (Exception ex) {
                log.Error(ex);
                AdvanceMessageBox box = new AdvanceMessageBox();
                box.ShowUnKnownError();
            }
        }
        #endregion

        #region すべて選択
        // すべて選択ボタンクリック
        private void btnSelectAll_Click(object sender, EventArgs e) {
            try {
                // Column 1 is the boolean checkbox column " " in the data source; every loaded row
                // is ticked, whether or not it is scrolled into view.
                for (int ii = 0; ii < ultraDataSource1.Rows.Count; ii++) {
                    ultraDataSource1.Rows[ii][1] = true;
                }
            }
            catch (Exception ex) {
                log.Error(ex);
                AdvanceMessageBox box = new AdvanceMessageBox();
                box.ShowUnKnownError();
            }
        }
        #endregion

        #region すべて解除
        // すべて解除ボタンクリック
        private void btnUnselectAll_Click(object sender, EventArgs e) {
            try {
                // Clears column 1, the checkbox column, on every row that the last search loaded.
                for (int ii = 0; ii < ultraDataSource1.Rows.Count; ii++) {
                    ultraDataSource1.Rows[ii][1] = false;
                }
            }
            catch (Exception ex) {
                log.Error(ex);
                AdvanceMessageBox box = new AdvanceMessageBox();
                box.ShowUnKnownError();
            }
        }
        #endregion

        #region 削除
        // 削除ボタンクリック
        private void btnDelete_Click(object sender, EventArgs e) {

            // マウスカーソルを、砂時計アイコンに変更する
            System.Windows.Forms.Cursor cursor = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // メッセージボックスのインスタンスを生成
            AdvanceMessageBox MsgBoxs = new AdvanceMessageBox();

            try {
                // 選択チェック
                Boolean blnFlag = false;
                // The loop stops at the first ticked row, because this pass only decides whether
                // anything is selected at all.
                foreach (UltraDataRow source in ultraDataSource1.Rows) {
                    if (Convert.ToBoolean(source[1])) {
                        // チェックを１つでもいれた場合
                        blnFlag = true;
                        break;
                    }
                }
                // A new message box object replaces the one made before the try block, so a single
                // instance handles the question and the result message.
                MsgBoxs = new AdvanceMessageBox();
                // Button2 is passed as the default so Enter does not confirm by itself; only a No
                // answer cancels, and any other answer goes on to delete.
                if (blnFlag) {
                    // 確認メッセージでNOを押下する場合
                    if (MsgBoxs.Show(MESSAGE_ID_Q006, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No) {
                        return;
                    }

                    // 削除実行
                    AdvanceDataAcccessUtil accessUtil;
                    accessUtil = new AdvanceDataAcccessUtil();
                    // A transaction is opened on this access object and the same object is passed
                    // to DeleteItem and then to Schedule, so both steps run on one connection
                    // context.
                    accessUtil.BeginTrans();
                    // DeleteItem gets the whole data source, not a list of IDs, and works out from
                    // column 1 which rows are ticked.
                    S0301Logic.DeleteItem(ultraDataSource1, accessUtil);

                    // 予約送信
                    JobSchedule scheduleExec;
                    scheduleExec = new JobSchedule();
                    // The screen ID "S0301" is handed to the job scheduler together with the
                    // access object that ran the delete.
                    scheduleExec.Schedule("S0301", accessUtil);

                    // The success message is shown before the grid is reloaded, so the ticked rows
                    // are still on screen while it is open.
                    MsgBoxs.Show(MESSAGE_ID_I003);

                    // 画面の復元
                    if (isOptionReSearch) {
                        OptionSearch(true);
                    }
                    else {
                        Search(true);
                    }
                }
                else {
                    // Reached when no row is ticked; nothing is deleted and no transaction is
                    // opened.
                    MsgBoxs.Show(MESSAGE_ID_I004);
                }
            }
            catch (Exception ex) {
                log.Error(ex);
                AdvanceMessageBox box = new AdvanceMessageBox();
                box.ShowUnKnownError();
            }
            finally {
                // マウスカーソルを元に戻す
                System.Windows.Forms.Cursor.Current = cursor;
            }
        }
        #endregion

        #region 商品ダブルクリック
        /// <summary>
        /// 商品のレコードをダブルクリック
        /// </summary>
        private void ugdCommodityList_DoubleClickCell(object sender, DoubleClickCellEventArgs e) {
            // An index of -1 means the click was not on a data row, and such clicks are ignored.
            try {
                // データ行以外の場合
                if (e.Cell.Row.Index == -1) {
                    return;
                }

                // データ行の場合
                if (e.Cell.Row.Index >= 0) {
                    // 商品ID取得
                    AdvanceProperties.ItemId = (this.ugdCommoList.Rows[e.Cell.Row.Index].Cells[2].Text);

                    // 商品登録・編集画面のインスタンスを生成
                    P0311 frmChild = new P0311();
                    // The ID comes from the text of cell 2, the 商品ID column, and is also kept in
                    // AdvanceProperties.ItemId before it is passed to the edit dialog.
                    frmChild.InitModifyMode(AdvanceProperties.ItemId);

                    // EDITモードで画面遷移
                    if (frmChild.ShowDialog(this) != System.Windows.Forms.DialogResult.OK) {
                        // A close with any result other than OK leaves the list unchanged; OK
                        // reloads it with the last search.
                        return;
                    }

                    // 画面の復元
                    if (isOptionReSearch) {
                        this.OptionSearch(true);
                    }
                    else {
                        this.Search(true);
                    }
                }
            }
            catch (Exception ex) {
                log.Error(ex);
                AdvanceMessageBox box = new AdvanceMessageBox();
                box.ShowUnKnownError();
            }
        }
        #endregion

        #region csv保存
        /// <summary>
        /// csv保存
        /// </summary>
        private void btnCSVSave_Click(object sender, EventArgs e) {
            try {
                AdvanceMessageBox MsgBoxs;
                MsgBoxs = new AdvanceMessageBox();
                // Checks the rows loaded by the last search; an empty grid gives the "no data"
                // warning and no file dialog.
                if (ultraDataSource1.Rows.Count == 0) {
                    // 対象データ無し
                    MsgBoxs.Show(MESSAGE_ID_W036);
                    return;
                }

                // Only Cancel ends the export here; any other dialog result goes on with the
                // chosen file name.
                if (saveFileDialog1.ShowDialog().Equals(DialogResult.Cancel)) {
                    return;
                }

                string FilePath;
                // The save dialog's filter and DefaultExt steer the name toward a .csv file.
                FilePath = saveFileDialog1.FileName;

                // 再描画を行う
                this.Refresh();
                // マウスカーソルを、砂時計アイコンに変更する
                Cursor CursorBackup;
                // Refresh runs first so the area the closed dialog covered is repainted before the
                // long write.
                CursorBackup = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // The inner try and finally restore the cursor even when building or writing the
                // CSV throws; the outer catch then reports the error.
                try {
                    // dataTableを作る
                    DataTable dt;
                    // The CSV rows come from the data source, so the file holds exactly what the
                    // last search loaded, ticked or not.
                    dt = S0301Logic.GetCsvData(ultraDataSource1);

                    //  CSVファイルを作成
                    S0301Logic.CreateCsv(dt, FilePath);

                    // CSVファイル出力成功メッセージ
                    MsgBoxs.Show(MESSAGE_ID_I018);
                }
                finally {
                    // マウスカーソルを元に戻す
                    Cursor.Current = CursorBackup;
                }
            }
            catch (Exception ex) {
                log.Error(ex);
                AdvanceMessageBox box = new AdvanceMessageBox();
                box.ShowUnKnownError();
            }
        }
        #endregion

        #region 商品グループ設定
        /// <summary>
        /// 商品設定
        /// </summary>
        private void btnSetGroup_Click(object sender, EventArgs e) {
            try {
                // 対象データ無し
                if (ultraDataSource1.Rows.Count == 0) {
                    AdvanceMessageBox MsgBoxs;
                    MsgBoxs = new AdvanceMessageBox();
                    MsgBoxs.Show(MESSAGE_ID_W036);
                    // Returning here skips the inner finally, so AdvanceProperties.ItemId is not
                    // cleared on this path.
                    return;
                }

                // From here on, the finally block resets AdvanceProperties.ItemId to empty on
                // every exit path, including cancel and exceptions, so the ID string set below
                // does not stay behind in that shared property.
                try {
                    // グループ
                    AdvanceProperties.ItemId = S0301Logic.GetItemIdSring(ultraDataSource1);

                    P0307 promotionLevels;
                    promotionLevels = new P0307();
                    // The group dialog is opened with no owner. Only Cancel skips the reload; any
                    // other result refreshes the list.
                    if (promotionLevels.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) {
                        // 一覧に戻る場合
                        return;
                    }

                    // マウスカーソルを、砂時計アイコンに変更する
                    Cursor CursorBackup;
                    CursorBackup = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;

                    try {

                        // 再描画を行う
                        this.Refresh();

                        // 画面の復元
                        if (isOptionReSearch) {
                            OptionSearch(true);
                        }
                        else {
                            Search(true);
                        }
                    }
                    finally {
                        // マウスカーソルを元に戻す
                        Cursor.Current = CursorBackup;
                    }
                }
                finally {
                    // グループ
                    AdvanceProperties.ItemId = string.Empty;
                }
            }
            catch (Exception ex) {
                log.Error(ex);
                AdvanceMessageBox box = new AdvanceMessageBox();
                box.ShowUnKnownError();
            }
        }
        #endregion

        #endregion

        #region メソッド
        /// <summary>
        /// 保存処理（この画面では何もしない）
        /// </summary>
        public override bool SaveData() {
            // The base form's save hook does nothing here and always reports success.
            return true;
        }

        #region 検索
        /// <summary>
        /// 検索
        /// </summary>
        private bool Search(bool isReSearch) {
            // On a rerun both values come from the saved fields, so edits to the combo or text box
            // since the last search have no effect.
            int searchObjectNo;
            string[] keywords;

            // 再描画を行う際は、検索対象コンボボックスやテキストボックスを参照せず、保存しておいた値を使用する
            if (isReSearch) {
                searchObjectNo = this.saveSearchObjectNo;
                keywords = this.saveKeywords;
            } else {
                // 検索対象コンボボックスのNoを取得しておく
                searchObjectNo = this.cmbSearch.SelectedIndex;

                // キーワードの取得
                // 検索キーワードの文字列を取得(半角全角スペースで区切っている)
                string strWork = this.txbSearchString.Text.Trim().Replace("　", " ");

                // 検索キーワードの文字列を半角スペースで区切り、配列に格納
                keywords = strWork.Split(new string[] { " " }, System.StringSplitOptions.RemoveEmptyEntries);
            }

            // キーワードがない、かつ、「すべて」以外の場合
            if (searchObjectNo != 0 && keywords.GetLength(0) == 0) {
                // キーワードを入力してくださいメッセージ
                AdvanceMessageBox MsgBox = new AdvanceMessageBox();
                // Stops before any search when a type other than "すべて" is chosen with no keywords,
                // so no flag or saved value changes.
                MsgBox.Show(MESSAGE_ID_W060);
                return false;
            }

            // 検索し、検索結果をセットする
            S0301Logic.SetSearchResults(ultraDataSource1, searchObjectNo, keywords);

            // 結果画面表示
            ugdCommoList.DataSource = ultraDataSource1;
            // The data source is set again and the grid is refreshed, so the grid shows the rows
            // that SetSearchResults has just loaded.
            ugdCommoList.Refresh();
            // The count shown is the number of rows loaded, and callers compare this text with "0"
            // to detect an empty result.
            lblNumberDisplay.Text = (ultraDataSource1.Rows.Count.ToString());

            // 再描画に使用する値を保存しておく
            saveSearchObjectNo = searchObjectNo;
            // Values are saved only after a search that passed the keyword check, so reruns always
            // repeat the last search that actually ran.
            saveKeywords = keywords;

            // フラグを戻す
            isOptionReSearch = false;

            // フラグを操作
            this.SearchedOnce = true;

            // Clearing isOptionReSearch marks this search as the one that later refreshes repeat.
            return true;
        }
        #endregion

        #region 検索オプション
        /// <summary>
        /// 検索
        /// </summary>
        private bool OptionSearch(bool isReSearch) {
            // 再検索の場合
            if (isReSearch) {
                // Only the first row of the saved condition table is used for the new query; if
                // that table has no rows, the earlier DtResult is shown again unchanged.
                if (DtCondition.Rows.Count > 0) {
                    // Rerunning the query, instead of reusing DtResult, lets edits, deletes and
                    // group changes show up in the refreshed list.
                    this.DtResult = P0004DataAccess.SearchDtItem(DtCondition.Rows[0], P0004.SERACH_MODE.ITEM).Tables[0];
                }
            }
            else {
                // The option dialog is set to item mode, the same mode that the rerun query above
                // uses.
                P0004 frmChild = new P0004();
                frmChild.SearchMode = P0004.SERACH_MODE.ITEM;

                // 戻るで一覧に戻る場合
                if (frmChild.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel) {
                    // A cancel returns false before DtResult or DtCondition are touched, so the
                    // previous option search can still be repeated.
                    frmChild.Close();
                    return false;
                }

                // Table 0 of the shared data set holds the result rows and table 1 the conditions
                // that a later rerun needs.
                DtResult = AdvanceProperties.SearchOptionDataSet.Tables[0];
                DtCondition = AdvanceProperties.SearchOptionDataSet.Tables[1];

                // The dialog is closed only after both tables have been read from
                // AdvanceProperties.
                frmChild.Close();
            }

            // 検索し、検索結果をセットする
            S0301Logic.SetSearchResults(ultraDataSource1, DtResult);

            // 結果画面表示
            ugdCommoList.DataSource = ultraDataSource1;
            // The same steps as in Search put the rows in the grid and the count in the label, so
            // the "0" check made by callers works for both search paths.
            ugdCommoList.Refresh();
            lblNumberDisplay.Text = (ultraDataSource1.Rows.Count.ToString());

            // フラグを操作
            isOptionReSearch = true;

            // 一度検索を行った時に使用する
            this.SearchedOnce = true;

            // Setting isOptionReSearch makes later refreshes call OptionSearch(true) until a plain
            // search clears the flag again.
            return true;
        }
        #endregion
        #endregion
    }

}
