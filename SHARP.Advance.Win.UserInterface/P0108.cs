/*
 * Edits the layout of the main-article parts. Load reads DtLayoutPartsData through P0108Logic for
 * the current site and shows its alignment, parts interval and parts width with unit. Save
 * requires an interval and a complete width, builds a new record from the controls, and writes it
 * together with a job registration in one transaction.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserControls;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// メイン記事編集[P0108]
    /// </summary>
    /// <remarks>
    /// メイン記事に並べるパーツの表示位置・間隔・幅を DT_LAYOUT_PARTS に保存する。
    /// 入力チェックは縦メニュー編集（P0107）と同じ。
    /// </remarks>
    public class P0108 : BasePopUpForm
    {
        #region 定数
        /// <summary>設定しました。</summary>
        private const string MESSAGE_ID_I001 = "I001";
        /// <summary>{0}この値は正しくありません。{1}</summary>
        private const string MESSAGE_ID_W003 = "W003";
        #endregion

        #region フィールド
        private P0108Logic _plogic;
        private Logging log;
        #endregion

        #region コントロール
        private AlignBox albDispAlign;
        private UltraNumericEditor uneModule;
        private WidthBox wdbParts;
        private SimpleComment simpleComment1;
        private Button btnSave;
        private Button btnCancel;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public P0108()
        {
            InitializeComponent();
            this._plogic = new P0108Logic();
            this.log = new Logging(MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// The interval editor is nullable, so clearing it reaches Save as null or DBNull instead
        /// of a number; the width box is capped at 9999.
        /// </summary>
        private void InitializeComponent()
        {
            this.albDispAlign = new AlignBox();
            this.uneModule = new UltraNumericEditor();
            this.wdbParts = new WidthBox();
            this.simpleComment1 = new SimpleComment();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.AddLabel("表示位置", 12, 25);
            this.albDispAlign.Location = new Point(124, 22);
            this.AddLabel("パーツの間隔", 12, 53);
            this.uneModule.Location = new Point(124, 50);
            this.uneModule.MaskInput = "nnn";
            this.uneModule.MinValue = 0;
            this.uneModule.MaxValue = 999;
            this.uneModule.Nullable = true;
            this.uneModule.Size = new Size(64, 22);
            this.AddLabel("ピクセル", 194, 53);
            this.AddLabel("パーツの幅", 12, 87);
            this.wdbParts.Location = new Point(124, 83);
            this.wdbParts.WidthMaxValue = 9999;
            // simpleComment1
            this.simpleComment1.AutoSize = true;
            this.simpleComment1.Comment = "メイン記事のパーツの配置を設定します。";
            this.simpleComment1.Location = new Point(10, 132);
            // btnSave
            this.btnSave.Location = new Point(229, 160);
            this.btnSave.Size = new Size(80, 27);
            this.btnSave.Text = "設定保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // btnCancel
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(315, 160);
            this.btnCancel.Size = new Size(80, 27);
            this.btnCancel.Text = "キャンセル";
            // P0108
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.ClientSize = new Size(407, 199);
            this.Controls.AddRange(new Control[] { this.albDispAlign, this.uneModule, this.wdbParts, this.simpleComment1,
                this.btnSave, this.btnCancel });
            this.Name = "P0108";
            this.ShowIcon = false;
            this.Text = "メイン記事編集";
            this.Load += new EventHandler(this.P0108_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void AddLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, y);
            label.Text = text;
            // Labels go directly onto the form, which has no tab pages.
            this.Controls.Add(label);
        }

        #region イベントハンドラ
        /// <summary>
        /// 画面ロード：保存されている設定を表示する
        /// </summary>
        private void P0108_Load(object sender, EventArgs e)
        {
            try
            {
                // A non-numeric SiteId or a failed read ends in the catch, which leaves the
                // controls at their initial values.
                DtLayoutPartsData data = this._plogic.GetLayoutPartsData(int.Parse(AdvanceProperties.SiteId));
                this.albDispAlign.AlignValue = data.DispPosition;
                this.uneModule.Value = data.ModuleInterval;
                this.wdbParts.WidthValue = data.PartsWidth;
                this.wdbParts.WidthUnit = data.PartsWidthUnit;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                new AdvanceMessageBox().ShowUnKnownError();
            }
        }

        /// <summary>
        /// [設定保存]ボタン：入力チェックして保存する
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                AdvanceMessageBox messageBox = new AdvanceMessageBox();
                // Both null and DBNull mean an empty field and are rejected before Convert.ToInt32
                // runs below.
                if (this.uneModule.Value == null || this.uneModule.Value == DBNull.Value)
                {
                    messageBox.Show(MESSAGE_ID_W003, new string[] { "パーツの間隔", Environment.NewLine + "・必ず入力してください。" });
                    this.uneModule.Focus();
                    this.uneModule.SelectAll();
                    return;
                }
                // The width is rejected when WidthBox's own InputCheck fails or the number is
                // empty. One message covers both cases, requiring a value and its unit together.
                if (!this.wdbParts.InputCheck() || this.wdbParts.WidthValue == null || this.wdbParts.WidthValue == DBNull.Value)
                {
                    messageBox.Show(MESSAGE_ID_W003, new string[] { "パーツの幅", Environment.NewLine + "・必ず入力してください。"
                        + Environment.NewLine + "・幅の値と単位はセットで入力してください。" });
                    this.wdbParts.SelectAllValueNumericEditor();
                    return;
                }
                DtLayoutPartsData data = new DtLayoutPartsData();
                data.DispPosition = this.albDispAlign.AlignValue;
                // After the checks above, both numeric values are non-empty. Their ranges (0 to
                // 999 for the interval, at most 9999 for the width) are set in
                // InitializeComponent.
                data.ModuleInterval = Convert.ToInt32(this.uneModule.Value);
                data.PartsWidth = Convert.ToInt32(this.wdbParts.WidthValue);
                data.PartsWidthUnit = AdvanceUtil.ConvString(this.wdbParts.WidthUnit);

                // 更新とジョブ登録を一つのトランザクションで行う（Schedule がコミットする）
                AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
                dac.BeginTrans();
                // If Update or Schedule throws, the error is logged and reported, and the form
                // stays open for another attempt.
                this._plogic.Update(data, dac);
                new JobSchedule().Schedule("P0108", dac);
                messageBox.Show(MESSAGE_ID_I001);
                this.Close();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                new AdvanceMessageBox().ShowUnKnownError(this);
            }
        }
        #endregion
    }
}
