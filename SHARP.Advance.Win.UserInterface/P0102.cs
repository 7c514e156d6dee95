/*
 * Lets the user choose, for each screen area, whether a header, a main image, a horizontal menu
 * and two vertical menus are shown, and where the horizontal menu sits, then turns that choice
 * into a layout pattern id. On load, P0102Logic fills each combo box with code/name ListData
 * items. On 設定, the selected codes are copied into a LayoutPatternData, whose int properties map 1
 * to true and any other number to false. P0102Logic passes that object to LayoutPatternDataAccess,
 * which queries DT_LAYOUT_PATTERN on the five show flags and uses the menu position to choose
 * among several matching rows. The id it finds is stored in AdvanceProperties.PatternId, a
 * confirmation is shown and the dialog closes with OK; the Cancel path closes with Cancel and
 * never touches PatternId.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.Reflection;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// エリア別設定ポップアップ画面クラスです。
    /// </summary>
	public class P0102 : BasePopUpForm
	{
        /// <summary>The MESSAGE_ I 028</summary>
        private const string MESSAGE_ID_I028 = "I028";

        /// <summary>ボタン：キャンセル</summary>
        private System.Windows.Forms.Button btnCancel;

        /// <summary>ボタン：設定</summary>
        private System.Windows.Forms.Button btnConfig;

        /// <summary>コンボボックス：縦メニュー2エリアコンボボックス</summary>
        private System.Windows.Forms.ComboBox cmbLMenu2 ;

        /// <summary>ラベル：縦メニュー2エリア</summary>
        private System.Windows.Forms.Label label6;

        /// <summary>コンボボックス：縦メニュー1エリアコンボボックス</summary>
        private System.Windows.Forms.ComboBox cmbLMenu1 ;

        /// <summary>ラベル：縦メニュー1エリア</summary>
        private System.Windows.Forms.Label label5;

        /// <summary>コンボボックス：横メニュー位置コンボボックス</summary>
        private System.Windows.Forms.ComboBox cmbHMenuPosition ;

        /// <summary>ラベル：横メニュー位置</summary>
        private System.Windows.Forms.Label label4;

        /// <summary>コンボボックス：横メニューエリアコンボボックス</summary>
        private System.Windows.Forms.ComboBox cmbHMenu ;

        /// <summary>ラベル：横メニューエリア</summary>
        private System.Windows.Forms.Label label3;

        /// <summary>コンボボックス：メインイメージエリアコンボボックス</summary>
        private System.Windows.Forms.ComboBox cmbMainImage ;

        /// <summary>ラベル：メインイメージエリア</summary>
        private System.Windows.Forms.Label label2;

        /// <summary>コンボボックス：ヘッダーエリアコンボボックス</summary>
        private System.Windows.Forms.ComboBox cmbHeader ;

        /// <summary>ラベル：ヘッダーエリア</summary>
        private System.Windows.Forms.Label label1;

        /// <summary>P0102Logic クラス</summary>
        private P0102Logic _plogic;

        /// <summary>Logging クラス</summary>
        private Logging _log;

        /// <summary>必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに、後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			// components holds only designer-created components and is released only on an
			// explicit Dispose call, when disposing is true.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			// The base call runs in every case, so the form's own handle and child controls are
			// released even when components is null.
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード 
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容を、コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnConfig = new System.Windows.Forms.Button();
            this.cmbLMenu2 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbLMenu1 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbHMenuPosition = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbHMenu = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbMainImage = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbHeader = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(141, 190);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConfig
            // 
            this.btnConfig.Location = new System.Drawing.Point(55, 190);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(80, 27);
            this.btnConfig.TabIndex = 12;
            this.btnConfig.Text = "設定";
            this.btnConfig.UseVisualStyleBackColor = true;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // cmbLMenu2
            // 
            this.cmbLMenu2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLMenu2.FormattingEnabled = true;
            this.cmbLMenu2.Items.AddRange(new object[] {
            "あり",
            "なし"});
            this.cmbLMenu2.Location = new System.Drawing.Point(147, 150);
            this.cmbLMenu2.Name = "cmbLMenu2";
            this.cmbLMenu2.Size = new System.Drawing.Size(74, 21);
            this.cmbLMenu2.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 153);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(98, 14);
            this.label6.TabIndex = 10;
            this.label6.Text = "縦メニュー2エリア";
            // 
            // cmbLMenu1
            // 
            this.cmbLMenu1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLMenu1.FormattingEnabled = true;
            this.cmbLMenu1.Items.AddRange(new object[] {
            "あり",
            "なし"});
            this.cmbLMenu1.Location = new System.Drawing.Point(147, 123);
            this.cmbLMenu1.Name = "cmbLMenu1";
            this.cmbLMenu1.Size = new System.Drawing.Size(74, 21);
            this.cmbLMenu1.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 126);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(98, 14);
            this.label5.TabIndex = 8;
            this.label5.Text = "縦メニュー1エリア";
            // 
            // cmbHMenuPosition
            // 
            this.cmbHMenuPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHMenuPosition.FormattingEnabled = true;
            this.cmbHMenuPosition.Items.AddRange(new object[] {
            "上",
            "下"});
            this.cmbHMenuPosition.Location = new System.Drawing.Point(147, 96);
            this.cmbHMenuPosition.Name = "cmbHMenuPosition";
            this.cmbHMenuPosition.Size = new System.Drawing.Size(74, 21);
            this.cmbHMenuPosition.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "横メニュー位置";
            // 
            // cmbHMenu
            // 
            this.cmbHMenu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHMenu.FormattingEnabled = true;
            this.cmbHMenu.Items.AddRange(new object[] {
            "あり",
            "なし"});
            this.cmbHMenu.Location = new System.Drawing.Point(147, 69);
            this.cmbHMenu.Name = "cmbHMenu";
            this.cmbHMenu.Size = new System.Drawing.Size(74, 21);
            this.cmbHMenu.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "横メニューエリア";
            // 
            // cmbMainImage
            // 
            this.cmbMainImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMainImage.FormattingEnabled = true;
            this.cmbMainImage.Items.AddRange(new object[] {
            "あり",
            "なし"});
            this.cmbMainImage.Location = new System.Drawing.Point(147, 42);
            this.cmbMainImage.Name = "cmbMainImage";
            this.cmbMainImage.Size = new System.Drawing.Size(74, 21);
            this.cmbMainImage.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "メインイメージエリア";
            // 
            // cmbHeader
            // 
            this.cmbHeader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHeader.FormattingEnabled = true;
            this.cmbHeader.Items.AddRange(new object[] {
            "あり",
            "なし"});
            this.cmbHeader.Location = new System.Drawing.Point(147, 15);
            this.cmbHeader.Name = "cmbHeader";
            this.cmbHeader.Size = new System.Drawing.Size(74, 21);
            this.cmbHeader.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "ヘッダーエリア";
            // 
            // P0102
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(239, 229);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfig);
            this.Controls.Add(this.cmbLMenu2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmbLMenu1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbHMenuPosition);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbHMenu);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbMainImage);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbHeader);
            this.Controls.Add(this.label1);
            this.Name = "P0102";
            this.Text = "エリア別に設定";
            this.Load += new System.EventHandler(this.P0102_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// コンポーネント デザイナで使用される、必要なコンストラクタです。
        /// </summary>
        public P0102()
		{
			//
			// Windows Form デザイナ サポートに必要な機能です。
			//
			InitializeComponent();

            // Both objects must exist before Load fires, because P0102_Load and both click
            // handlers use them, their catch blocks included.
            _plogic = new P0102Logic();
            // The logger is tagged with the type that declares this constructor, which is P0102.
            _log = new Logging(MethodBase.GetCurrentMethod().DeclaringType);
		}

        /// <summary>
        /// P0102_Loadイベントメソッドです。
        /// </summary>
        /// <param name="sender">画面を開くことのきっかけとなったオブジェクトです。</param>
        /// <param name="e">EventArgsを表します。</param>
        private void P0102_Load(object sender, EventArgs e)
        {
            try
            {
                // InitComboBox replaces the designer's plain string items with a bound ListData
                // list, so SelectedValue later yields the integer CD rather than the displayed
                // text.
                _plogic.InitComboBox(this.cmbHeader, P0102Logic.COMBOBOX_TYPE_YESNO);
                _plogic.InitComboBox(this.cmbHMenu, P0102Logic.COMBOBOX_TYPE_YESNO);
                // The position box is the only one bound to the top/bottom list, so its value is 1
                // or 2 rather than 1 or 0.
                _plogic.InitComboBox(this.cmbHMenuPosition, P0102Logic.COMBOBOX_TYPE_TOPBOTTOM);
                _plogic.InitComboBox(this.cmbLMenu1, P0102Logic.COMBOBOX_TYPE_YESNO);
                _plogic.InitComboBox(this.cmbLMenu2, P0102Logic.COMBOBOX_TYPE_YESNO);
                _plogic.InitComboBox(this.cmbMainImage, P0102Logic.COMBOBOX_TYPE_YESNO);
            }
            catch (Exception ex)
            {
                // A failure here is logged and reported, but the form stays open with only the
                // boxes filled before the exception.
                _log.Error(ex);
                AdvanceMessageBox advanceMessageBox = new AdvanceMessageBox();
                advanceMessageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// btnCancel_Clickイベントメソッドです。
        /// </summary>
        /// <param name="sender">ボタンコントロールです。</param>
        /// <param name="e">EventArgsを表します。</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult before Close hands Cancel to the caller; btnCancel is also
                // the form's CancelButton, so pressing Esc runs this same handler.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                _log.Error(ex);
                AdvanceMessageBox advanceMessageBox = new AdvanceMessageBox();
                advanceMessageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// btnConfig_Clickイベントメソッドです。
        /// </summary>
        /// <param name="sender">ボタンコントロールです。</param>
        /// <param name="e">EventArgsを表します。</param>
        private void btnConfig_Click(object sender, EventArgs e)
        {
            try
            {
                //選択コンボボックスの値をLayoutPatternDataへ格納
                LayoutPatternData lpd = new LayoutPatternData();
                // SelectedValue is the bound CD, and Convert.ToInt32 turns null into 0; the ToInt
                // setter stores only 1 as true, so choosing なし gives CD 0, which is stored as
                // false.
                lpd.HeaderDispKbnToInt = Convert.ToInt32(this.cmbHeader.SelectedValue);
                lpd.HMenuDispKbnToInt = Convert.ToInt32(this.cmbHMenu.SelectedValue);
                // The position is kept as text ("1" or "2") because GetPatternId compares it as a
                // string with the H_MENU_POSI_KBN column instead of filtering on it in SQL.
                lpd.HMenuPosiKbn = Convert.ToString(this.cmbHMenuPosition.SelectedValue);
                lpd.LMenu1DispKbnToInt = Convert.ToInt32(this.cmbLMenu1.SelectedValue);
                lpd.LMenu2DispKbnToInt = Convert.ToInt32(this.cmbLMenu2.SelectedValue);
                lpd.MainImageDispKbnToInt = Convert.ToInt32(this.cmbMainImage.SelectedValue);

                //LayoutPatternDataの各値を検索条件にとりpattern_idをセット
                try
                {
                    // If the lookup throws, PatternId keeps its previous value, the error is shown
                    // with this form as owner, and the dialog stays open without the confirmation.
                    AdvanceProperties.PatternId = _plogic.GetPatternId(lpd).ToString();
                }
                catch (Exception ex)
                {
                    // The full exception text is logged at Fatal level here, unlike the Error
                    // level used by the outer catch.
                    _log.Fatal(ex.ToString());
                    AdvanceMessageBox advanceMessageBox = new AdvanceMessageBox();
                    advanceMessageBox.ShowUnKnownError(this);
                    return;
                }

                //メッセージ
                this.DialogResult = DialogResult.OK;
                // The I028 message is reached only after PatternId has been set, so it appears
                // only when a pattern id was found.
                AdvanceMessageBox msgConfig = new AdvanceMessageBox();
                msgConfig.Show(MESSAGE_ID_I028);
                this.DialogResult = DialogResult.OK;
                // Closing with OK tells the caller that a new PatternId has been stored.
                this.Close();
            }
            catch (Exception ex)
            {
                // This catches failures outside the lookup, such as a conversion or message box
                // error, and leaves the dialog open.
                _log.Error(ex);
                AdvanceMessageBox advanceMessageBox = new AdvanceMessageBox();
                advanceMessageBox.ShowUnKnownError();
            }
        }
	}

    /// <summary>
    /// LAYOUT_PATTERNに対応するクラスです。
    /// </summary>
    internal class LayoutPatternData
    {
        /// <summary>ヘッダー表示区分</summary>
        private bool _headerDispKbn ;

        /// <summary>メインイメージ表示区分</summary>
        private bool _mainImageDispKbn ;

        /// <summary>横メニュー表示区分</summary>
        private bool _hMenuDispKbn ;

        /// <summary>横メニュー位置区分</summary>
        private string _hMenuPosiKbn ;

        /// <summary>縦メニュー1表示区分</summary>
        private bool _lMenu1DispKbn ;

        /// <summary>縦メニュー2表示区分</summary>
        private bool _lMenu2DispKbn;

        #region プロパティ
        /// <summary>
        /// ヘッダー表示区分です。
        /// </summary>
        public bool HeaderDispKbn
        {
            set { _headerDispKbn = value; }
            get { return _headerDispKbn; }
        }

        /// <summary>
        /// ヘッダー表示区分をint型にしたものです。
        /// </summary>
        public int HeaderDispKbnToInt
        {
            set {
                // Only exactly 1 maps to true; 0, 2 or a negative value all become false, so a
                // value of 2 written here reads back as 0.
                if (value == 1)
                {
                    _headerDispKbn = true;
                }
                else
                {
                    _headerDispKbn = false;
                }
            }
            get
            {
                // The getter returns only 1 or 0, so writing 1 or 0 and reading it back gives the
                // same value.
                if (_headerDispKbn)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// メインイメージ表示区分です。
        /// </summary>
        public bool MainImageDispKbn
        {
            set { _mainImageDispKbn = value; }
            get { return _mainImageDispKbn; }
        }

        /// <summary>
        /// メインイメージ表示区分をint型にしたものです。
        /// </summary>
        public int MainImageDispKbnToInt
        {
            set
            {
                // This uses the same 1-to-true rule as HeaderDispKbnToInt: only 1 sets the flag,
                // and any other value clears it.
                if (value == 1)
                {
                    _mainImageDispKbn = true;
                }
                else
                {
                    _mainImageDispKbn = false;
                }
            }
            get
            {
                if (_mainImageDispKbn)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
 
        }

        /// <summary>
        /// 横メニュー表示区分です。
        /// </summary>
        public bool HMenuDispKbn
        {
            set { _hMenuDispKbn = value; }
            get { return _hMenuDispKbn; }
        }

        /// <summary>
        /// 横メニュー表示区分をint型にしたものです。
        /// </summary>
        public int HMenuDispKbnToInt
        {
            set 
            {
                if (value == 1)
                {
                    _hMenuDispKbn = true;
                }
                else
                {
                    _hMenuDispKbn = false;
                }
            }
            get
            {
                if (_hMenuDispKbn)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 横メニュー位置区分です。
        /// </summary>
        public string HMenuPosiKbn
        {
            // No validation is done here; the later match against the database column is an exact,
            // ordinal string comparison.
            set { _hMenuPosiKbn = value; }
            get { return _hMenuPosiKbn; }
        }

        /// <summary>
        /// 縦メニュー1表示区分です。
        /// </summary>
        public bool LMenu1DispKbn
        {
            set { _lMenu1DispKbn = value; }
            get { return _lMenu1DispKbn; }
        }

        /// <summary>
        /// 縦メニュー1表示区分をint型にしたものです。
        /// </summary>
        public int LMenu1DispKbnToInt
        {
            set
            {
                if (value == 1)
                {
                    _lMenu1DispKbn = true;
                }
                else
                {
                    _lMenu1DispKbn = false;
                }
            }
            get
            {
                if (_lMenu1DispKbn)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 縦メニュー2表示区分です
        /// </summary>
        public bool LMenu2DispKbn
        {
            set { _lMenu2DispKbn = value; }
            get { return _lMenu2DispKbn; }
        }

        /// <summary>
        /// 縦メニュー2表示区分をint型にしたものです。
        /// </summary>
        public int LMenu2DispKbnToInt
        {
            set
            {
                if (value == 1)
                {
                    _lMenu2DispKbn = true;
                }
                else
                {
                    _lMenu2DispKbn = false;
                }
            }
            get
            {
                if (_lMenu2DispKbn)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            } 
        }
        #endregion

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public LayoutPatternData()
        {
            // The defaults show every area with position "1"; btnConfig_Click overwrites every
            // field, so these defaults never reach its query.
            _headerDispKbn = true;
            _mainImageDispKbn = true;
            _hMenuDispKbn = true;
            _hMenuPosiKbn = "1";
            _lMenu1DispKbn = true;
            _lMenu2DispKbn = true;
        }
    }

    /// <summary>
    /// P0102のビジネスロジッククラスです。
    /// </summary>
    internal class P0102Logic
    {
        /// <summary>COMBOBOX_TYPE_YESNO</summary>
        public const int COMBOBOX_TYPE_YESNO = 1;

        /// <summary>COMBOBOX_TYPE_TOPBOTTOM</summary>
        public const int COMBOBOX_TYPE_TOPBOTTOM = 2;

        /// <summary>LayoutPatternDataAccess クラス</summary>
        private LayoutPatternDataAccess _lpda;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public P0102Logic()
        {
            // Each logic instance owns one data-access object, and the form creates one logic
            // instance in its constructor.
            _lpda = new LayoutPatternDataAccess();
        }

        /// <summary>
        /// コンボボックスを初期化します。
        /// </summary>
        /// <param name="cmb">初期化するコンボボックスです。</param>
        /// <param name="initFlg">初期化条件になるフラグです。</param>
        public void InitComboBox(ComboBox cmb, int initFlg)
        {
            // The designer-supplied string items are removed so that only the bound ListData
            // entries remain in the list.
            cmb.Items.Clear();
            // These strings name ListData's NAME and CD properties, so renaming those properties
            // would break display and SelectedValue.
            cmb.DisplayMember = "NAME";
            cmb.ValueMember = "CD";

            switch (initFlg)
            {
                case COMBOBOX_TYPE_YESNO:
                    cmb.DataSource = CreateListDataYesNo();
                    break;
                case COMBOBOX_TYPE_TOPBOTTOM:
                    cmb.DataSource = CreateListDataTopBottom();
                    break;
                default:
                    break;
            }

            // Index 1 selects the second entry: なし (CD 0) for a yes/no list, and 下 (CD 2) for the
            // top/bottom list.
            cmb.SelectedIndex = 1;
        }

        /// <summary>
        /// YesNo用のリストデータを生成します。
        /// </summary>
        /// <returns>YesNo用のリストデータです。</returns>
        private ArrayList CreateListDataYesNo()
        {
            ArrayList lst = new ArrayList();
            ListData li = new ListData();
            // The entry order matters because InitComboBox preselects index 1, so あり must come
            // first and なし second.
            li.CD = 1;
            li.NAME = "あり";
            lst.Add(li);

            ListData li2 = new ListData();
            li2.CD = 0;
            li2.NAME = "なし";
            lst.Add(li2);
            return lst;
        }

        /// <summary>
        /// TopBottom用のリストデータを生成します。
        /// </summary>
        /// <returns>TopBottom用のリストデータです。</returns>
        private ArrayList CreateListDataTopBottom()
        {
            ArrayList lst = new ArrayList();
            ListData li = new ListData();
            // The codes 1 and 2 reach LayoutPatternData.HMenuPosiKbn as the strings "1" and "2".
            li.CD = int.Parse("1");
            li.NAME = "上";
            lst.Add(li);

            ListData li2 = new ListData();
            li2.CD = int.Parse("2");
            li2.NAME = "下";
            lst.Add(li2);
            return lst;
        }

        /// <summary>
        /// 変更後のパターンIdを取得します。
        /// </summary>
        /// <param name="lpd">画面で変更した値です。</param>
        /// <returns>変更後のパターンIdです。</returns>
        public int GetPatternId(LayoutPatternData lpd)
        {
            // This only passes the call through; any exception from the data access propagates to
            // the inner catch in btnConfig_Click.
            return _lpda.GetPatternId(lpd);
        }
    }

    /// <summary>
    /// LAYOUT_PATTERNへのデータアクセスを担うクラスです。
    /// </summary>
    internal class LayoutPatternDataAccess
    {
        /// <summary>AdvanceDataAcccessUtil クラス</summary>
		private AdvanceDataAcccessUtil _adau;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public LayoutPatternDataAccess()
        {
            _adau = new AdvanceDataAcccessUtil();
        }

        /// <summary>
        /// 変更後のパターンIdを取得します。
        /// </summary>
        /// <param name="lpd">画面で変更した値です。</param>
        /// <returns>変更後のパターンIdです。</returns>
        public int GetPatternId(LayoutPatternData lpd)
        {
            String strSQL = string.Empty;
            // The position column is selected but not filtered on; the code uses it only to choose
            // among several matching rows.
            strSQL += "select LAYOUT_PATTERN_ID, H_MENU_POSI_KBN from DT_LAYOUT_PATTERN ";
			strSQL += " where HEADER_DISP_KBN = ? ";
			strSQL += " and H_MENU_AREA_DISP_KBN = ? ";
			strSQL += " and MAIN_IMAGE_DISP_KBN = ? ";
			strSQL += " and L_MENU1_DISP_KBN = ? ";
			strSQL += " and L_MENU2_DISP_KBN = ? ";

            // OleDb binds ? placeholders by position, so parameters must be added in the where
            // clause's order (header, horizontal menu, main image, vertical 1, vertical 2); the
            // names passed are labels only.
            OleDbCommand command = new OleDbCommand(strSQL);
            //パラメータ設定
            command.Parameters.Clear();
            // The bool properties are passed here, not their int forms.
            command.Parameters.Add(new OleDbParameter("HEADER_DISP_KBN", lpd.HeaderDispKbn));
            command.Parameters.Add(new OleDbParameter("H_MENU_AREA_DISP_KBN", lpd.HMenuDispKbn));
            command.Parameters.Add(new OleDbParameter("MAIN_IMAGE_DISP_KBN", lpd.MainImageDispKbn));
            command.Parameters.Add(new OleDbParameter("L_MENU1_DISP_KBN", lpd.LMenu1DispKbn));
            command.Parameters.Add(new OleDbParameter("L_MENU2_DISP_KBN", lpd.LMenu2DispKbn));

            // Only the first table of the returned DataSet is read below.
            System.Data.DataSet ds = _adau.Search(command);

            //1件の場合はそのPattern_idを取得
            if (ds != null && ds.Tables[0].Rows.Count == 1)
            {
                // With exactly one match, its id is returned whatever its position value, so in
                // that case the chosen 上 or 下 has no effect.
                return int.Parse(ds.Tables[0].Rows[0]["LAYOUT_PATTERN_ID"].ToString());
            }

            //複数あった場合は、H_MENU_POSI_KBNで一致するものの中で、一番最初に探したものを返す
            if (ds != null && ds.Tables[0].Rows.Count > 1)
            {
                // Rows are scanned in the order Search returns them, and the query has no ORDER
                // BY; for example, with rows (5,"1") and (6,"2") and position "2", the result is
                // 6.
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    if (Convert.ToString(dr["H_MENU_POSI_KBN"]) == lpd.HMenuPosiKbn)
                    {
                        return int.Parse(dr["LAYOUT_PATTERN_ID"].ToString());
                    }
                }
                // Several matches with none holding the chosen position is handled the same way as
                // no match at all.
                throw new AdvanceException("database missing" + this.GetType().FullName);
            }

            //1件もない場合はデータ不正
            throw new AdvanceException("database missing" + this.GetType().FullName);
        }
    }

    /// <summary>
    /// 画面のリスト表示用のクラスです。
    /// </summary>
    internal class ListData
    {
        /// <summary> CD</summary>
        private int _cd;

        /// <summary> NAME</summary>
        private string _name;

        #region プロパティ
        /// <summary>
        /// CDです。
        /// </summary>
        public int CD
        {
            // CD is the value bound through ValueMember "CD", so it is what SelectedValue returns
            // to the form.
            set { _cd = value; }
            get { return _cd; }
        }

        /// <summary>
        /// NAMEです。
        /// </summary>
        public string NAME
        {
            set { _name = value; }
            get { return _name; }
        }
        #endregion

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public ListData()
        {
            // A new entry starts with code 0 and an empty name until the list builders assign real
            // values.
            _cd = 0;
            _name = string.Empty;
        }
    }
}
