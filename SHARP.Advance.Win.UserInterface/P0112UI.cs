/*
 * Loads one module's display settings (font, size, text colour, background colour and icon path)
 * into the form's controls on Load. On save, it validates the two colours, writes the controls
 * back and registers a job under the form's Name, all inside one transaction. ShowModuleData and
 * UpdateModuleData are the only points where module data is read and written. Both are virtual, so
 * a subclass that reuses this layout replaces only the table access, while loading, validation,
 * the transaction and closing stay here.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserControls;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 商品一覧モジュール設定画面[P0112]
    /// </summary>
    /// <remarks>
    /// 商品一覧モジュールの文字（フォント・サイズ・色）、背景色、アイコンを DT_MODULE_ITEM_LIST に保存する。
    /// 同じ項目を持つカテゴリリンクモジュール設定画面（P0113）は、この画面で読み書きする表だけを替える。
    /// </remarks>
    public class P0112 : BasePopUpForm
    {
        #region 定数
        /// <summary>設定変更確定しました</summary>
        private const string MESSAGE_ID_I001 = "I001";
        /// <summary>項目を正しく入力してください</summary>
        private const string MESSAGE_ID_W003 = "W003";
        #endregion

        #region フィールド
        /// <summary>
        /// This field is private, so a subclass cannot reach it and its overriding data methods
        /// must bring their own logic object.
        /// </summary>
        private P0112Logic _pLogic;
        private Logging log;
        #endregion

        #region コントロール
        /// <summary>
        /// The input controls are protected so that an overriding ShowModuleData or
        /// UpdateModuleData in a subclass can set and read them.
        /// </summary>
        protected FontBox ftbType;
        protected FontSizeBox fsbSize;
        protected ColorImageBox cibForeColor;
        protected ColorImageBox cibBackColor;
        protected FilePathButton fpbIcon;
        private PictureBox pcbPreview;
        private SimpleComment simpleComment1;
        private Button btnSave;
        private Button btnCancel;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public P0112()
        {
            InitializeComponent();
            this._pLogic = new P0112Logic();
            this.log = new Logging(MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// 同じ画面で別のモジュールを設定するときのコンストラクタ（カテゴリリンクモジュール P0113）
        /// </summary>
        /// <param name="name">画面ID（ジョブスケジュールのキー）</param>
        /// <param name="text">画面のタイトル</param>
        /// <param name="comment">画面下のコメント</param>
        protected P0112(string name, string text, string comment) : this()
        {
            // These values are set after this() has built the controls with their defaults, so
            // they replace the defaults. Name also becomes the key that btnSave_Click passes to
            // JobSchedule.Schedule, for example "P0113" for the subclass.
            this.Name = name;
            this.Text = text;
            this.simpleComment1.Comment = comment;
        }

        private void InitializeComponent()
        {
            this.ftbType = new FontBox();
            this.fsbSize = new FontSizeBox();
            this.cibForeColor = new ColorImageBox();
            this.cibBackColor = new ColorImageBox();
            this.fpbIcon = new FilePathButton();
            this.pcbPreview = new PictureBox();
            this.simpleComment1 = new SimpleComment();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.AddLabel("フォント", 12, 25);
            this.ftbType.Location = new Point(124, 22);
            this.AddLabel("文字サイズ", 12, 55);
            this.fsbSize.Location = new Point(124, 52);
            this.AddLabel("テキスト色", 12, 85);
            this.cibForeColor.Location = new Point(124, 80);
            this.AddLabel("背景色", 12, 115);
            this.cibBackColor.Location = new Point(124, 110);
            this.AddLabel("アイコン", 12, 145);
            this.fpbIcon.FileTypeText = "画像パス";
            this.fpbIcon.Location = new Point(124, 141);
            this.pcbPreview.BorderStyle = BorderStyle.FixedSingle;
            this.pcbPreview.Location = new Point(124, 170);
            this.pcbPreview.Size = new Size(100, 40);
            this.pcbPreview.SizeMode = PictureBoxSizeMode.CenterImage;
            // simpleComment1
            this.simpleComment1.AutoSize = true;
            this.simpleComment1.Comment = "商品一覧モジュールを設定します。";
            this.simpleComment1.Location = new Point(10, 226);
            // btnSave
            this.btnSave.Location = new Point(229, 254);
            this.btnSave.Size = new Size(80, 27);
            this.btnSave.Text = "設定保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // btnCancel
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(315, 254);
            this.btnCancel.Size = new Size(80, 27);
            this.btnCancel.Text = "キャンセル";
            // P0112
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.ClientSize = new Size(407, 293);
            this.Controls.AddRange(new Control[] { this.ftbType, this.fsbSize, this.cibForeColor, this.cibBackColor, this.fpbIcon,
                this.pcbPreview, this.simpleComment1, this.btnSave, this.btnCancel });
            this.Name = "P0112";
            this.ShowIcon = false;
            this.Text = "商品一覧モジュール設定";
            this.FormClosed += new FormClosedEventHandler(this.P0112_FormClosed);
            this.Load += new EventHandler(this.P0112_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Labels are placed by coordinates only and are kept in no field, so nothing reads them
        /// later.
        /// </summary>
        private void AddLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, y);
            label.Text = text;
            this.Controls.Add(label);
        }

        /// <summary>
        /// 商品一覧モジュールの設定を画面に表示する（モジュールは AdvanceProperties.ModuleId）
        /// </summary>
        protected virtual void ShowModuleData()
        {
            // A new empty data object is passed in, and the screen is filled only from the object
            // that comes back.
            DtModuleItemListData data = this._pLogic.GetModuleData(new DtModuleItemListData());
            this.ftbType.FontValue = data.FontKind;
            this.fsbSize.FontSizeValue = data.SizeKind;
            this.cibForeColor.SelectedColor = data.ForeColor;
            this.cibBackColor.SelectedColor = data.BackColor;
            this.fpbIcon.FilePath = data.IconSetting;
        }

        /// <summary>
        /// 画面の設定で商品一覧モジュールを更新する
        /// </summary>
        protected virtual void UpdateModuleData(AdvanceDataAcccessUtil dac)
        {
            DtModuleItemListData data = new DtModuleItemListData();
            data.FontKind = this.ftbType.FontValue;
            data.SizeKind = this.fsbSize.FontSizeValue;
            data.ForeColor = this.cibForeColor.SelectedColor;
            data.BackColor = this.cibBackColor.SelectedColor;
            data.IconSetting = this.fpbIcon.FilePath;
            // The write joins the transaction that btnSave_Click opened before calling this
            // method.
            this._pLogic.Update(data, dac);
        }

        #region イベントハンドラ
        private void P0112_Load(object sender, EventArgs e)
        {
            try
            {
                // The preview box is linked to the icon button before ShowModuleData assigns the
                // stored icon path.
                this.fpbIcon.PreviewControl = this.pcbPreview;
                this.ShowModuleData();
            }
            catch (Exception ex)
            {
                // A load failure is logged and reported, and the form stays open with whatever
                // controls were filled before the exception.
                log.Error(ex);
                new AdvanceMessageBox().ShowUnKnownError();
            }
        }

        /// <summary>
        /// [設定保存]ボタン：色を入力チェックして保存する
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                AdvanceMessageBox messageBox = new AdvanceMessageBox();
                // Colours are checked in order, text colour first, and the first invalid one stops
                // the save. Example: if both are invalid, only the warning for "テキスト色" appears and
                // cibForeColor's RGB text is selected. Nothing is written, because the transaction
                // has not been started yet.
                foreach (ColorImageBox box in new ColorImageBox[] { this.cibForeColor, this.cibBackColor })
                {
                    if (!box.InputCheck())
                    {
                        messageBox.Show(MESSAGE_ID_W003, box.GetWarningMessage(box == this.cibForeColor ? "テキスト色" : "背景色"));
                        box.SelectAllRgbTextBox();
                        return;
                    }
                }

                // 更新とジョブ登録を一つのトランザクションで行う（Schedule がコミットする）
                AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
                dac.BeginTrans();
                this.UpdateModuleData(dac);
                new JobSchedule().Schedule(this.Name, dac);
                messageBox.Show(MESSAGE_ID_I001);
                // Close is reached only after UpdateModuleData and Schedule both return. An
                // exception from either goes to the catch below and leaves the form open.
                this.Close();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                new AdvanceMessageBox().ShowUnKnownError();
            }
        }

        /// <summary>
        /// 画面を閉じたとき：プレビュー画像を解放する
        /// </summary>
        private void P0112_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The preview image is disposed and the reference cleared, so the PictureBox holds
                // no disposed image. Errors here are only logged because the form is already
                // closing.
                if (this.pcbPreview.Image != null)
                {
                    this.pcbPreview.Image.Dispose();
                    this.pcbPreview.Image = null;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
        #endregion
    }
}
