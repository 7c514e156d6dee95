/*
 * A settings form for a site's basic page settings: on load it fills its editors from the first
 * row of S0101Logic's setup data and shows the site's layout pattern as docked area buttons that
 * open per-area edit dialogs. Every editor's change event sets the shared
 * AdvanceProperties.IsEditedSubForm flag; loading and a successful save clear it, and closing asks
 * whether to save while it is set. The colour set button reads colours that P0110 leaves in
 * AdvanceProperties. Saving validates the colour boxes and width, builds a new row, and passes it
 * with a job registration to one transaction opened here. The AREA_* and COLOR_* arrays are
 * matched by index with each other, with the colour boxes and with the area buttons' Tag values.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserControls;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// サイト構造設定画面（レイアウトの各エリアと、ページ全体の基本設定）
    /// </summary>
    public class S0101 : BaseSubForm
    {
        #region 定数
        /// <summary>メッセージID：保存しました。</summary>
        private const string MESSAGE_ID_I001 = "I001";

        /// <summary>メッセージID：編集中のデータがあります。保存しますか？</summary>
        private const string MESSAGE_ID_Q005 = "Q005";

        /// <summary>
        /// エリアの表示区分の列（DT_LAYOUT_PATTERN）、エリア名と配置。並びは ヘッダー、横メニュー、メインイメージ、
        /// 縦メニュー1、メイン記事、縦メニュー2、フッター。
        /// </summary>
        private static readonly string[] AREA_COLUMNS = { "HEADER_DISP_KBN", "H_MENU_AREA_DISP_KBN", "MAIN_IMAGE_DISP_KBN",
            "L_MENU1_DISP_KBN", "MAIN_ARTICLE_DISP_KBN", "L_MENU2_DISP_KBN", "FTTA_DISP_KBN" };
        /// <summary>
        /// Indexed in parallel with AREA_COLUMNS and AREA_DOCKS; the index also becomes each
        /// button's Tag, which AreaButton_Click maps to a dialog, so reordering one array breaks
        /// the others.
        /// </summary>
        private static readonly string[] AREA_NAMES = { "ヘッダー", "横メニュー", "メインイメージ", "縦メニュー1", "メイン記事", "縦メニュー2", "フッター" };
        private static readonly DockStyle[] AREA_DOCKS = { DockStyle.Top, DockStyle.Top, DockStyle.Top, DockStyle.Left, DockStyle.Fill, DockStyle.Right, DockStyle.Bottom };

        /// <summary>
        /// 色の列（DT_LAYOUT）と項目名。1～5 はカラーセット（P0110）の背景・文字・リンク3色の順。
        /// </summary>
        private static readonly string[] COLOR_COLUMNS = { "BKCOLOR", "EDIT_BKCOLOR", "CHAR_COLOR", "CHAR_CLR_LINK_UNVISIT",
            "CHAR_CLR_LINK_SELECT", "CHAR_CLR_LINK_VISIT", "LINK_CHAR_BKCOLOR" };
        /// <summary>
        /// Indexed in parallel with COLOR_COLUMNS and cibColors; the name is used both as the row
        /// label and in the warning when that colour is invalid.
        /// </summary>
        private static readonly string[] COLOR_NAMES = { "背景色", "編集エリア背景色", "文字色", "リンク色（未訪問）",
            "リンク色（選択中）", "リンク色（訪問済み）", "リンクの背景色" };
        #endregion

        #region メンバ変数
        private Panel pnlLayout;
        private AlignBox albWholeDispPosi;
        private UltraNumericEditor uneBlankLeft;
        private UltraNumericEditor uneBlankTop;
        private WidthBox wdbWhole;
        private FontBox ftbBasicFont;
        private FontSizeBox fsbSize;
        /// <summary>
        /// One box per COLOR_COLUMNS entry; index 0 sits in the left column, 1 to 6 in the right.
        /// </summary>
        private ColorImageBox[] cibColors;
        private FilePathButton fpbBkgrnd;
        private FilePathButton fpbEditBkgrnd;
        private ComboBox cmbBkgrndProcess;
        private ComboBox cmbEditBkgrndProcess;
        private ComboBox cmbUnderLine;
        private Button btnColorSet;
        private Button btnSave;

        /// <summary>サイトのレイアウトパターンID（読み込んだ値をそのまま保存する）</summary>
        private string layoutPatternId = string.Empty;

        /// <summary>ロガー</summary>
        private Logging log;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public S0101()
        {
            InitializeComponent();
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// 画面の部品を作成します。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlLayout = new Panel();
            this.pnlLayout.BorderStyle = BorderStyle.FixedSingle;
            this.pnlLayout.Location = new Point(12, 12);
            this.pnlLayout.Size = new Size(360, 250);
            Label comment = new Label();
            comment.AutoSize = true;
            comment.Location = new Point(12, 268);
            comment.Text = "エリアのボタンを押すと、そのエリアを設定できます。";
            this.Controls.Add(this.pnlLayout);
            this.Controls.Add(comment);

            this.albWholeDispPosi = new AlignBox();
            this.uneBlankLeft = CreateNumericEditor();
            this.uneBlankTop = CreateNumericEditor();
            this.wdbWhole = new WidthBox();
            this.ftbBasicFont = new FontBox();
            this.fsbSize = new FontSizeBox();
            this.cibColors = new ColorImageBox[COLOR_COLUMNS.Length];
            for (int i = 0; i < this.cibColors.Length; i++)
            {
                this.cibColors[i] = new ColorImageBox();
            }
            this.fpbBkgrnd = new FilePathButton();
            this.fpbEditBkgrnd = new FilePathButton();
            this.fpbBkgrnd.Width = this.fpbEditBkgrnd.Width = 220;
            this.cmbBkgrndProcess = CreateComboBox();
            this.cmbEditBkgrndProcess = CreateComboBox();
            this.cmbUnderLine = CreateComboBox();

            // 左列：ページ全体、右列：編集エリアと文字・リンク
            int y = 296;
            y = AddRow(12, y, "全体の表示位置", this.albWholeDispPosi);
            y = AddRow(12, y, "左の余白", this.uneBlankLeft, CreateLabel("ピクセル"));
            y = AddRow(12, y, "上の余白", this.uneBlankTop, CreateLabel("ピクセル"));
            y = AddRow(12, y, "全体の幅", this.wdbWhole);
            y = AddRow(12, y, "フォント", this.ftbBasicFont);
            y = AddRow(12, y, "文字サイズ", this.fsbSize);
            y = AddRow(12, y, COLOR_NAMES[0], this.cibColors[0]);
            y = AddRow(12, y, "背景画像", this.fpbBkgrnd);
            AddRow(12, y, "背景画像の表示", this.cmbBkgrndProcess);
            y = 12;
            y = AddRow(392, y, COLOR_NAMES[1], this.cibColors[1]);
            y = AddRow(392, y, "編集エリア背景画像", this.fpbEditBkgrnd);
            y = AddRow(392, y, "編集エリア画像表示", this.cmbEditBkgrndProcess);
            for (int i = 2; i <= 5; i++)
            {
                y = AddRow(392, y, COLOR_NAMES[i], this.cibColors[i]);
            }
            y = AddRow(392, y, "リンクの下線", this.cmbUnderLine);
            y = AddRow(392, y, COLOR_NAMES[6], this.cibColors[6]);

            this.btnColorSet = new Button();
            this.btnColorSet.Location = new Point(527, y);
            this.btnColorSet.Size = new Size(100, 27);
            this.btnColorSet.Text = "カラーセット";
            this.btnColorSet.Click += new EventHandler(this.btnColorSet_Click);
            this.btnSave = new Button();
            this.btnSave.Location = new Point(680, 595);
            this.btnSave.Size = new Size(80, 27);
            this.btnSave.Text = "設定保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.Controls.Add(this.btnColorSet);
            this.Controls.Add(this.btnSave);

            this.AutoScroll = true;
            this.ClientSize = new Size(776, 634);
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.Name = "S0101";
            this.Text = "サイト構造設定";
            this.Load += new EventHandler(this.S0101_Load);
            this.FormClosing += new FormClosingEventHandler(this.S0101_FormClosing);
        }

        /// <summary>
        /// 項目名のラベルと入力部品を一行に並べ、次の行の位置を返します。
        /// </summary>
        private int AddRow(int x, int y, string text, params Control[] controls)
        {
            // The label is placed 4 pixels lower than the controls so its text lines up with them.
            Label label = CreateLabel(text);
            label.Location = new Point(x, y + 4);
            this.Controls.Add(label);
            // Controls start 135 pixels right of the label column, each followed by a 4-pixel gap;
            // e.g. AddRow(12, 296, "左の余白", editor, unit) puts the label at (12, 300), the 50-wide
            // editor at (147, 296), the unit label at (201, 296), and returns 326.
            x += 135;
            foreach (Control control in controls)
            {
                control.Location = new Point(x, y);
                this.Controls.Add(control);
                x += control.Width + 4;
            }
            return y + 30;
        }

        private static Label CreateLabel(string text)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Text = text;
            return label;
        }

        /// <summary>
        /// Three-digit entry limited to 0–999; Nullable lets the field be left empty.
        /// </summary>
        private static UltraNumericEditor CreateNumericEditor()
        {
            UltraNumericEditor editor = new UltraNumericEditor();
            editor.MaskInput = "nnn";
            editor.MinValue = 0;
            editor.MaxValue = 999;
            editor.Nullable = true;
            editor.Size = new Size(50, 22);
            return editor;
        }

        private static ComboBox CreateComboBox()
        {
            ComboBox combo = new ComboBox();
            // DropDownList forbids free text, so a value can only come from the bound items.
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Width = 160;
            return combo;
        }

        /// <summary>
        /// レイアウトパターンの各エリアをボタンとして container に並べます（表示区分が偽のエリアは非表示、
        /// ボタンは押せない状態）。横メニュー位置 "2"（下）の横メニューはメインイメージの下に置きます。
        /// </summary>
        /// <param name="container">並べる先</param>
        /// <param name="pattern">DT_LAYOUT_PATTERN の行</param>
        /// <returns>エリアのボタン（AREA_NAMES の順）</returns>
        internal static Button[] ArrangeAreas(Control container, DataRow pattern)
        {
            Button[] areas = new Button[AREA_NAMES.Length];
            for (int i = 0; i < areas.Length; i++)
            {
                areas[i] = new Button();
                areas[i].Text = AREA_NAMES[i];
                areas[i].Tag = i;
                areas[i].Dock = AREA_DOCKS[i];
                // Docking uses only one dimension: Top and Bottom buttons keep the height, Left
                // and Right keep the width, Fill ignores both; a 360×250 panel gives 90 wide and
                // 250/7 = 35 tall.
                areas[i].Size = new Size(container.Width / 4, container.Height / 7);
                // Created disabled so callers that only preview a pattern get inert buttons;
                // S0101_Load enables them.
                areas[i].Enabled = false;
                // A hidden docked control takes no space, so its neighbours widen or lengthen to
                // cover the area.
                areas[i].Visible = AdvanceUtil.ConvBoolean(pattern[AREA_COLUMNS[i]]);
            }
            // Any value other than "2" keeps the horizontal menu above the main image.
            bool hMenuUnder = AdvanceUtil.ConvString(pattern["H_MENU_POSI_KBN"]) == "2";
            // 後に追加したものから外側に配置され、メイン記事が残りを埋める
            container.Controls.Clear();
            // Traced from the last added: header on top, then by default the horizontal menu and
            // the main image below it (swapped when hMenuUnder), footer at the bottom, then menu 1
            // on the left and menu 2 on the right spanning only the height between the top stack
            // and footer.
            container.Controls.AddRange(new Control[] { areas[4], areas[5], areas[3], areas[6],
                hMenuUnder ? areas[1] : areas[2], hMenuUnder ? areas[2] : areas[1], areas[0] });
            return areas;
        }

        #region イベントハンドラ
        /// <summary>
        /// 画面ロード：レイアウトと基本設定を表示します。
        /// </summary>
        private void S0101_Load(object sender, EventArgs e)
        {
            try
            {
                // Data sources are bound before values are assigned below, since SelectedValue can
                // only pick from items already present.
                foreach (ComboBox combo in new ComboBox[] { this.cmbBkgrndProcess, this.cmbEditBkgrndProcess, this.cmbUnderLine })
                {
                    combo.DisplayMember = "VALUE";
                    combo.ValueMember = "KEY";
                    combo.DataSource = combo == this.cmbUnderLine ? S0101Logic.GetLinkCharUnderLineDataSource() : S0101Logic.GetBackgroundImageProcessDataSource();
                }

                // Only the first row is used; an empty table throws here and ends in the
                // unknown-error message.
                DataRow row = S0101Logic.GetSetUpTabData().Rows[0];
                this.layoutPatternId = AdvanceUtil.ConvString(row["LAYOUT_PATTERN_ID"]);
                this.albWholeDispPosi.AlignValue = AdvanceUtil.ConvString(row["WHOLE_DISP_POSI"]);
                this.uneBlankLeft.Value = row["PAGE_BLANK_LEFT"];
                this.uneBlankTop.Value = row["PAGE_BLANK_TOP"];
                this.wdbWhole.WidthValue = row["WHOLE_WIDTH_VALUE"];
                this.wdbWhole.WidthUnit = AdvanceUtil.ConvString(row["WHOLE_WIDTH_UNIT"]);
                this.ftbBasicFont.FontValue = AdvanceUtil.ConvString(row["BASIC_FONT_KIND"]);
                this.fsbSize.FontSizeValue = AdvanceUtil.ConvString(row["SIZE_KIND"]);
                this.fpbBkgrnd.FilePath = AdvanceUtil.ConvString(row["BKGRND_IMG_PATH"]);
                this.cmbBkgrndProcess.SelectedValue = AdvanceUtil.ConvString(row["BKGRND_IMG_PROCESS"]);
                this.fpbEditBkgrnd.FilePath = AdvanceUtil.ConvString(row["EDIT_BKGRND_IMG"]);
                this.cmbEditBkgrndProcess.SelectedValue = AdvanceUtil.ConvString(row["EDIT_BKGRND_IMG_PROCESS"]);
                this.cmbUnderLine.SelectedValue = AdvanceUtil.ConvString(row["LINK_CHAR_UNDER_LINE"]);
                for (int i = 0; i < this.cibColors.Length; i++)
                {
                    // Each box gets its column by the shared index.
                    this.cibColors[i].SelectedColor = AdvanceUtil.ConvString(row[COLOR_COLUMNS[i]]);
                }

                // サイトのパターンのエリアを並べ、エリアのボタンを押せるようにする
                foreach (DataRow pattern in S0101Logic.GetLayoutTabData().Rows)
                {
                    // Only the pattern matching the loaded ID is drawn; with no match the panel
                    // stays empty and no area dialog can be opened.
                    if (AdvanceUtil.ConvString(pattern["LAYOUT_PATTERN_ID"]) == this.layoutPatternId)
                    {
                        foreach (Button area in ArrangeAreas(this.pnlLayout, pattern))
                        {
                            area.Enabled = true;
                            area.Click += new EventHandler(this.AreaButton_Click);
                        }
                    }
                }

                // 表示し終わってから入力の変更を検知する
                foreach (ColorImageBox box in this.cibColors)
                {
                    // Attaching earlier would let the assignments above raise these events and
                    // mark the form as edited before the user touched anything.
                    box.RgbChange += this.InputChange;
                }
                foreach (FilePathButton button in new FilePathButton[] { this.fpbBkgrnd, this.fpbEditBkgrnd })
                {
                    button.FileSelected += this.InputChange;
                    button.FileCleared += this.InputChange;
                }
                foreach (ComboBox combo in new ComboBox[] { this.cmbBkgrndProcess, this.cmbEditBkgrndProcess, this.cmbUnderLine })
                {
                    combo.SelectedIndexChanged += this.InputChange;
                }
                this.uneBlankLeft.ValueChanged += this.InputChange;
                this.uneBlankTop.ValueChanged += this.InputChange;
                this.wdbWhole.NumericChange += this.InputChange;
                this.wdbWhole.UnitChange += this.InputChange;
                this.ftbBasicFont.FontChange += this.InputChange;
                this.fsbSize.FontSizeChange += this.InputChange;
                this.albWholeDispPosi.AlignChange += this.InputChange;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                new AdvanceMessageBox().ShowUnKnownError();
            }
            finally
            {
                // Runs even after a load error, so a failed or partial load does not trigger the
                // save prompt on close.
                AdvanceProperties.IsEditedSubForm = false;
            }
        }

        /// <summary>
        /// 画面を閉じるとき、編集中なら保存を確認します。
        /// </summary>
        private void S0101_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (AdvanceProperties.IsEditedSubForm)
                {
                    switch (new AdvanceMessageBox().Show(MESSAGE_ID_Q005))
                    {
                        case DialogResult.Yes:
                            // A failed save (invalid input or an error) cancels the close so the
                            // user stays on the form.
                            e.Cancel = !SaveData();
                            break;
                        case DialogResult.No:
                            // Choosing not to save drops the edits and lets the form close without
                            // further prompts.
                            AdvanceProperties.IsEditedSubForm = false;
                            break;
                        case DialogResult.Cancel:
                            e.Cancel = true;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception here leaves e.Cancel unset, so the form still closes.
                log.Error(ex);
                new AdvanceMessageBox().ShowUnKnownError();
            }
        }

        /// <summary>
        /// エリアのボタン：ヘッダー（P0103）、横メニュー（P0104）、メインイメージ（P0105）、縦メニュー1（P0106）、
        /// メイン記事（P0108）、縦メニュー2（P0107）、フッター（P0109）の編集画面を開きます。
        /// </summary>
        private void AreaButton_Click(object sender, EventArgs e)
        {
            try
            {
                Form popUp;
                // The Tag is the AREA_NAMES index set in ArrangeAreas; index 6 and any other value
                // fall to the default.
                switch ((int)((Button)sender).Tag)
                {
                    case 0: popUp = new P0103(); break;
                    case 1: popUp = new P0104(); break;
                    case 2: popUp = new P0105(); break;
                    case 3: popUp = new P0106(); break;
                    case 4: popUp = new P0108(); break;
                    case 5: popUp = new P0107(); break;
                    default: popUp = new P0109(); break;
                }
                // The dialog is shown modally with this form as owner and disposed once it
                // returns.
                using (popUp)
                {
                    popUp.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                new AdvanceMessageBox().ShowUnKnownError();
            }
        }

        /// <summary>
        /// カラーセット：選んだ配色を編集エリア背景色・文字色・リンク色に入れます。
        /// </summary>
        private void btnColorSet_Click(object sender, EventArgs e)
        {
            try
            {
                // カラーセット画面は選んだ配色を AdvanceProperties に置いて閉じる。選ばずに閉じたときは Empty のまま。
                AdvanceProperties.EditBackColor = Color.Empty;
                using (P0110 p0110 = new P0110())
                {
                    p0110.ShowDialog(this);
                }
                if (AdvanceProperties.EditBackColor != Color.Empty)
                {
                    // The five colours go to cibColors[1] to [5]: edit background, text,
                    // unvisited, selected and visited link; the page background (0) and link
                    // background (6) are left alone.
                    Color[] colors = { AdvanceProperties.EditBackColor, AdvanceProperties.TextColor, AdvanceProperties.LinkNoVisitColor,
                        AdvanceProperties.LinkSelectColor, AdvanceProperties.LinkExistVisitColor };
                    for (int i = 0; i < colors.Length; i++)
                    {
                        this.cibColors[i + 1].SelectedColor = S0101Logic.ConvertRgb(colors[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                new AdvanceMessageBox().ShowUnKnownError();
            }
        }

        /// <summary>
        /// 設定保存ボタン
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The result is not needed here, since SaveData shows its own messages.
            SaveData();
        }

        /// <summary>
        /// 入力が変わったとき、編集中にします。
        /// </summary>
        private void InputChange(object sender, EventArgs e)
        {
            // FormClosing reads this flag to decide whether to ask about saving.
            AdvanceProperties.IsEditedSubForm = true;
        }
        #endregion

        /// <summary>
        /// 基本設定を保存します（入力が正しくないときは W003 を表示して保存しない）。
        /// </summary>
        /// <returns>保存した場合 true</returns>
        public override bool SaveData()
        {
            // Saved up front so finally restores it on every path, validation failures included.
            Cursor cur = Cursor.Current;
            try
            {
                // Checked in COLOR_COLUMNS order; the first invalid box stops the save, its name
                // is put in the warning and its RGB text is selected for correction.
                for (int i = 0; i < this.cibColors.Length; i++)
                {
                    if (!this.cibColors[i].InputCheck())
                    {
                        S0101Logic.ShowWarningMessage(this.cibColors[i].GetWarningMessage(COLOR_NAMES[i]));
                        this.cibColors[i].SelectAllRgbTextBox();
                        return false;
                    }
                }
                if (!this.wdbWhole.InputCheck())
                {
                    // The warning takes the item name and the message text as two elements.
                    S0101Logic.ShowWarningMessage(new string[] { "全体の幅",
                        Environment.NewLine + "・幅の値と単位はセットで入力してください。" });
                    this.wdbWhole.SelectAllValueNumericEditor();
                    return false;
                }

                // The wait cursor appears only once validation has passed.
                Cursor.Current = Cursors.WaitCursor;
                // A new row is built on the table's schema and the whole table goes to
                // SaveSetUpTabData.
                DataTable table = S0101Logic.GetSetUpTabDataTable();
                DataRow row = table.NewRow();
                // Written back exactly as loaded; this form never changes the pattern.
                row["LAYOUT_PATTERN_ID"] = this.layoutPatternId;
                row["WHOLE_DISP_POSI"] = this.albWholeDispPosi.AlignValue;
                row["PAGE_BLANK_LEFT"] = this.uneBlankLeft.Value;
                row["PAGE_BLANK_TOP"] = this.uneBlankTop.Value;
                // An empty width is stored as a database null.
                row["WHOLE_WIDTH_VALUE"] = this.wdbWhole.WidthValue ?? DBNull.Value;
                row["WHOLE_WIDTH_UNIT"] = this.wdbWhole.WidthUnit;
                row["BASIC_FONT_KIND"] = this.ftbBasicFont.FontValue;
                row["SIZE_KIND"] = this.fsbSize.FontSizeValue;
                row["BKGRND_IMG_PATH"] = this.fpbBkgrnd.FilePath;
                // SelectedValue is converted through ConvString, so no selection becomes that
                // method's result rather than a raw null.
                row["BKGRND_IMG_PROCESS"] = AdvanceUtil.ConvString(this.cmbBkgrndProcess.SelectedValue);
                row["EDIT_BKGRND_IMG"] = this.fpbEditBkgrnd.FilePath;
                row["EDIT_BKGRND_IMG_PROCESS"] = AdvanceUtil.ConvString(this.cmbEditBkgrndProcess.SelectedValue);
                row["LINK_CHAR_UNDER_LINE"] = AdvanceUtil.ConvString(this.cmbUnderLine.SelectedValue);
                for (int i = 0; i < this.cibColors.Length; i++)
                {
                    row[COLOR_COLUMNS[i]] = this.cibColors[i].SelectedColor;
                }
                table.Rows.Add(row);

                // 更新とジョブ登録を一つのトランザクションで行う（Schedule がコミットする）
                AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
                // Both calls below receive the same dac, so the settings update and the job
                // registration share the transaction opened here.
                dac.BeginTrans();
                S0101Logic.SaveSetUpTabData(table, dac);
                new JobSchedule().Schedule("S0101", dac);
                // Cleared only after both calls return, so an exception leaves the form marked as
                // edited.
                AdvanceProperties.IsEditedSubForm = false;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                new AdvanceMessageBox().ShowUnKnownError();
                // Returning false makes FormClosing keep the form open.
                return false;
            }
            finally
            {
                Cursor.Current = cur;
            }
            // Reached only when nothing above returned early or failed, so the saved message means
            // the whole save completed.
            new AdvanceMessageBox().Show(MESSAGE_ID_I001);
            return true;
        }
    }
}
