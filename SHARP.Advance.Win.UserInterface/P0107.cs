/*
 * Lets the user edit one site's vertical menu either through standard fields (position, module
 * spacing, width with unit, background colour) or as free HTML in an embedded editor, one mode per
 * tab. Load reads the stored settings, opens the tab that matches their mode and fills its
 * controls, then sets the edited flag and hooks change events. Switching tabs asks for
 * confirmation while that flag is set, with a save or discard message depending on the tab being
 * left. Saving validates only the visible tab, builds a fresh settings object and writes it
 * together with a job schedule through one transaction object. Subclasses reuse the whole flow by
 * overriding the read and update methods.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinTabControl;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserControls;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    ///														<br />
    /// クラス名　　：　縦メニュー２編集[P0107_MenuEditForVertical2]		<br />
    /// クラス概要　：　縦メニュー２の編集を行います。		<br />
    /// </summary>
    public partial class P0107 : BasePopUpForm
    {
        /// <summary>
        /// Created in the constructor and used only through GetMenuData and UpdateMenuData, which
        /// subclasses can override.
        /// </summary>
        private P0107Logic _plogic = null;         // ロジッククラス

        //ログ
        private Logging log = null;

        /// <summary> 処理モード タブ表示 </summary>
        private const int TAB_NORMAL = 0;
        /// <summary>
        /// These indices match the tab order in the designer, "設定" at 0 and "フリー設定" at 1; Load and
        /// btnSave_Click index utcConfig.Tabs with them.
        /// </summary>
        private const int TAB_FREE = 1;

        #region 定数

        /// <summary> 更新しました。 </summary>
        private const string MESSAGE_ID_I001 = "I001";
        /// <summary> 保存してないデータは破棄されます。よろしいですか? </summary>
        private const string MESSAGE_ID_Q022 = "Q022";
        /// <summary> 保存しますか? </summary>
        private const string MESSAGE_ID_Q023 = "Q023";
        /// <summary> {0}この値は正しくありません。{1} </summary>
        private const string MESSAGE_ID_W003 = "W003";
        /// <summary> HTML記述は64KB以内で入力してください。 </summary>
        private const string MESSAGE_ID_W017 = "W017";
        /// <summary> [src]でのローカルファイル参照は指定できません。 </summary>
        private const string MESSAGE_ID_W066 = "W066";

        #endregion

        #region メンバ変数

        /// <summary> 現在表示しているタブのインデックス保存変数 </summary>
        private int _currenTab;
        /// <summary> 入力で値が変更されたかを判別する変数</summary>
        private bool _inputChange;

        /// <summary>
        /// Editor text captured right after free content is loaded; tab switching compares it with
        /// the current editor value to detect edits that no hooked event reports. It stays empty
        /// when the site opened in standard mode.
        /// </summary>
        private string _as6ConfigData = string.Empty;

        #endregion

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public P0107()
        {
            InitializeComponent();
            //フリー設定のエディタの構造を初期化
            AdvanceActiveSquareUtil.InitializeHtmlEditor(this.as6FreeConfig);

            this._plogic = new P0107Logic();

            log = new Logging(MethodBase.GetCurrentMethod().DeclaringType);
            this._inputChange = false;
        }

        /// <summary>
        /// 同じ画面で別の縦メニューを編集するときのコンストラクタ（縦メニュー１編集 P0106）
        /// </summary>
        /// <param name="name">画面ID（ジョブスケジュールのキー）</param>
        /// <param name="text">画面のタイトル</param>
        /// <param name="comment">画面下のコメント</param>
        protected P0107(string name, string text, string comment) : this()
        {
            // Assigned after this() has run InitializeComponent, so these values replace the
            // designer's Name, Text and comment.
            this.Name = name;
            this.Text = text;
            this.simpleComment1.Comment = comment;
        }

        /// <summary>
        /// Form.Loadイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void P0107_Load(object sender, EventArgs e)
        {
            try
            {
                // 現在の設定を読み込む
                DtLayoutHMenuData data = this.GetMenuData(int.Parse(AdvanceProperties.SiteId));
                if (data.SetMode.Equals("0"))
                {
                    this.albDispAlign.AlignValue = data.DispPosition;
                    // An unset interval or width (loaded as -1) shows as an empty field.
                    this.uneModule.Value = data.ModuleInterval < 0 ? (object)DBNull.Value : data.ModuleInterval;
                    this.wdbMenu.WidthValue = data.MenuWidth < 0 ? (object)DBNull.Value : data.MenuWidth;
                    this.wdbMenu.WidthUnit = data.MenuWidthUnit;
                    this.cibBackColor.SelectedColor = data.BkColor;
                    //標準設定を開いておく。
                    this.utcConfig.SelectedTab = this.utcConfig.Tabs[TAB_NORMAL];
                    this._currenTab = TAB_NORMAL;
                    // In standard mode the free editor gets the template instead of stored
                    // content.
                    AdvanceActiveSquareUtil.SetTemplateFile(this.as6FreeConfig);
                }
                else
                {
                    //フリー設定を開いておく。
                    AdvanceActiveSquareUtil.SetActiveSquareData(this.as6FreeConfig, data.FreeSetContent);
                    this.utcConfig.SelectedTab = this.utcConfig.Tabs[TAB_FREE];
                    this._currenTab = TAB_FREE;
                    // Taken after SetActiveSquareData so the snapshot holds the loaded content
                    // rather than the editor's initial state.
                    this._as6ConfigData = this.as6FreeConfig.Value;
                }

                // From here on _inputChange is true, so each later tab switch asks for
                // confirmation.
                this._inputChange = true;

                //フォームが表示し終わったあとに値の変更を検知するイベントを追加
                this.albDispAlign.AlignChange += new AlignChangeEventHandler(InputChange);
                this.uneModule.ValueChanged += new EventHandler(InputChange);
                this.wdbMenu.NumericChange += new NumericChangeEventHandler(InputChange);
                this.wdbMenu.UnitChange += new UnitChangeEventHandler(InputChange);
                this.cibBackColor.RgbChange += new RgbChangeEventHandler(InputChange);

            }
            catch (Exception err)
            {
                // A failure while loading is logged and reported, but the form stays open with
                // whatever controls were already filled.
                this.log.Error(err);           //ログに書き込み
                AdvanceMessageBox messageBox = new AdvanceMessageBox();
                messageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// Form.FormClosedイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void P0107_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                //フリー設定のエディタを解放
                AdvanceActiveSquareUtil.CloseHtmlEditor(this.as6FreeConfig);
                // The editor is closed through the utility before the ActiveX control is disposed;
                // errors here are only logged because the form is already closed.
                this.as6FreeConfig.Dispose();
            }
            catch (Exception err)
            {
                this.log.Error(err);           //ログに書き込み
            }
        }

        /// <summary>
        /// タブの切り替えイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void utcConfig_SelectedTabChanging(object sender, SelectedTabChangingEventArgs e)
        {
            try
            {
                AdvanceMessageBox messageBox = new AdvanceMessageBox();
                string messageCode = string.Empty;

                //メッセージは処理モードによって異なります。
                if (this._currenTab == TAB_NORMAL)
                {
                    // _currenTab is still the tab being left: leaving the standard tab asks
                    // whether to save (Q023), while leaving the free tab warns that unsaved data
                    // is discarded (Q022).
                    messageCode = MESSAGE_ID_Q023;
                }
                else
                {
                    messageCode = MESSAGE_ID_Q022;
                    
                    // Editor edits raise no event hooked by this form, so on the free tab they are
                    // detected by comparing with the snapshot taken in Load.
                    if (!this._as6ConfigData.Equals(this.as6FreeConfig.Value))
                    {
                        this._inputChange = true;
                    }
                }

                if (this._inputChange)
                {
                    // Only a No answer cancels the switch; any other answer lets the tab change,
                    // and nothing is saved or restored here.
                    if (messageBox.Show(messageCode, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        e.Cancel = true;    //処理モードを切り替えない。
                    }
                }

            }
            catch (Exception err)
            {
                this.log.Error(err);           //ログに書き込み
                AdvanceMessageBox messageBox = new AdvanceMessageBox();
                messageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// タブ切り替え後の動作
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void utcConfig_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            //実際のイベントインスタンスからインデックスを押し込め
            this._currenTab = e.Tab.Index;
        }

        /// <summary>
        /// [設定保存]ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                AdvanceMessageBox messageBox = new AdvanceMessageBox();
                bool isSave = true;

                // The new instance already carries the current site ID from its constructor, and
                // the fields of the unused mode keep their defaults.
                DtLayoutHMenuData data = new DtLayoutHMenuData();


                //現在表示しているタブに応じて入力チェック
                if (this.utcConfig.SelectedTab.Equals(this.utcConfig.Tabs[TAB_NORMAL]))
                {
                    // Checks run in the order background colour, module interval, menu width; the
                    // first failure shows W003, selects the offending input and returns without
                    // saving.
                    if (!this.cibBackColor.InputCheck())
                    {
                        string[] parms2 = this.cibBackColor.GetWarningMessage("背景色");
                        messageBox.Show(MESSAGE_ID_W003, parms2);
                        this.cibBackColor.SelectAllRgbTextBox();
                        return;
                    }
                    // The editor is nullable, so clearing it leaves DBNull rather than 0, and an
                    // empty field counts as missing.
                    if (this.uneModule.Value == null || this.uneModule.Value == DBNull.Value)
                    {
                        string[] parms = { "モジュールの間隔",
											 Environment.NewLine + "・必ず入力してください。" };
                        messageBox.Show(MESSAGE_ID_W003, parms);
                        this.uneModule.Focus();
                        this.uneModule.SelectAll();
                        return;
                    }
                    if (!this.wdbMenu.InputCheck() || this.wdbMenu.WidthValue == null || this.wdbMenu.WidthValue == DBNull.Value)
                    {
                        string[] parms = { "メニューの幅",
											 Environment.NewLine + "・必ず入力してください。" + Environment.NewLine + "・幅の値と単位はセットで入力してください。" };
                        messageBox.Show(MESSAGE_ID_W003, parms);
                        this.wdbMenu.SelectAllValueNumericEditor();
                        return;
                    }
                    data.SetMode = "0";
                    data.DispPosition = this.albDispAlign.AlignValue;
                    // The designer limits uneModule to 0 through 999, so this conversion stays
                    // well inside int.
                    data.ModuleInterval = Convert.ToInt32(this.uneModule.Value);
                    data.MenuWidth = Convert.ToInt32(this.wdbMenu.WidthValue);
                    data.MenuWidthUnit = AdvanceUtil.ConvString(this.wdbMenu.WidthUnit);
                    data.BkColor = AdvanceUtil.ConvString(this.cibBackColor.SelectedColor);

                }
                else
                {
                    data.SetMode = "1";
                    // The site-relative conversion happens before trimming and checking, and the
                    // same converted text is what gets stored.
                    string html = AdvanceActiveSquareUtil.ConvertSiteBase(this.as6FreeConfig).Trim();
                    // The length limit is checked first; when both checks would fail, only W017 is
                    // shown.
                    if (!P0107Logic.IsLengthForHtml(html))
                    {
                        messageBox.Show(MESSAGE_ID_W017);
                        isSave = false;
                    }
                    else if (!AdvanceActiveSquareUtil.IsAllowLocalFilePath(this.as6FreeConfig))
                    {
                        messageBox.Show(MESSAGE_ID_W066);
                        isSave = false;
                    }
                    // The content is set even when a check failed, but isSave then skips the
                    // update, so nothing is written.
                    data.FreeSetContent = html;
                }

                //値を取得できたならば、確認、更新、通知、の流れ。
                if (isSave)
                {
                    // The menu update and the job schedule both receive this dac, on which the
                    // transaction is begun here.
                    AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
                    dac.BeginTrans();
                    this.UpdateMenuData(data, dac);

                    //ジョブスケジュール作成
                    JobSchedule js = new JobSchedule();
                    // The screen's name is the job key: "P0107", or "P0106" for vertical menu 1.
                    js.Schedule(this.Name, dac);

                    // The form closes only after the update and the scheduling succeed; an
                    // exception goes to the catch and leaves it open.
                    messageBox.Show(MESSAGE_ID_I001);
                    this.Close();
                }
            }
            catch (Exception err)
            {
                // Save failures are logged at Fatal level with the full exception text, and the
                // error box is shown with this form as owner.
                this.log.Fatal(err.ToString());         //ログに書き込み
                AdvanceMessageBox messageBox = new AdvanceMessageBox();
                messageBox.ShowUnKnownError(this);
            }
        }

        /// <summary>
        /// [キャンセル]ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // btnCancel is also the form's CancelButton, so Esc reaches the same close, and
                // closing raises FormClosed, which releases the HTML editor.
                this.Close();
            }
            catch (Exception err)
            {
                this.log.Error(err);           //ログに書き込み
                AdvanceMessageBox messageBox = new AdvanceMessageBox();
                messageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 縦メニュー２の設定を取得する（縦メニュー１の P0106 は DT_LAYOUT_HMENU1 から取得する）
        /// </summary>
        /// <param name="siteId">サイトID</param>
        /// <returns>縦メニューの設定DTO</returns>
        protected virtual DtLayoutHMenuData GetMenuData(int siteId)
        {
            return this._plogic.GetLayoutHMenuData(siteId);
        }

        /// <summary>
        /// 縦メニュー２の設定を更新する（縦メニュー１の P0106 は DT_LAYOUT_HMENU1 を更新する）
        /// </summary>
        /// <param name="data">縦メニューの設定DTO</param>
        /// <param name="dac">データアクセスクラス</param>
        protected virtual void UpdateMenuData(DtLayoutHMenuData data, AdvanceDataAcccessUtil dac)
        {
            this._plogic.Update(data, dac);
        }

        /// <summary>
        /// 入力の値が変更されたイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void InputChange(object sender, System.EventArgs e)
        {
            // Shared by the five change events hooked in Load; nothing in this form sets the flag
            // back to false.
            this._inputChange = true;
        }
    }
}
