using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// レイアウト選択ポップアップ画面。選んだパターンを AdvanceProperties.PatternId に置いて OK で閉じます
    /// （保存は呼び出し元が S0101Logic.UpdatePatternId で行う）。
    /// </summary>
    public class P0101 : BasePopUpForm
    {
        private ListBox lsbPattern;
        private Panel pnlPreview;
        private Button btnArea;
        private Button btnConfig;
        private Button btnCancel;

        /// <summary>レイアウトパターンの一覧（リストと同じ順）</summary>
        private DataTable patterns;

        /// <summary>ロガー</summary>
        private Logging log;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public P0101()
        {
            this.lsbPattern = new ListBox();
            this.lsbPattern.Location = new Point(12, 12);
            this.lsbPattern.Size = new Size(130, 254);
            this.lsbPattern.SelectedIndexChanged += new EventHandler(this.lsbPattern_SelectedIndexChanged);
            // Double-clicking a pattern acts the same as the 設定 button.
            this.lsbPattern.DoubleClick += new EventHandler(this.btnConfig_Click);
            this.pnlPreview = new Panel();
            this.pnlPreview.BorderStyle = BorderStyle.FixedSingle;
            this.pnlPreview.Enabled = false;
            this.pnlPreview.Location = new Point(154, 12);
            this.pnlPreview.Size = new Size(300, 250);
            this.btnArea = CreateButton("エリア別に設定", 12, 110, this.btnArea_Click);
            this.btnConfig = CreateButton("設定", 288, 80, this.btnConfig_Click);
            this.btnCancel = CreateButton("キャンセル", 374, 80, null);
            // Needs no Click handler: the DialogResult closes the form with Cancel, and Esc does
            // the same through CancelButton.
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { this.lsbPattern, this.pnlPreview, this.btnArea, this.btnConfig, this.btnCancel });
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(466, 315);
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.Name = "P0101";
            this.Text = "レイアウト選択";
            this.Load += new EventHandler(this.P0101_Load);

            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        private Button CreateButton(string text, int x, int width, EventHandler click)
        {
            Button button = new Button();
            // Every button sits in the same bottom row; only x and width vary.
            button.Location = new Point(x, 276);
            button.Size = new Size(width, 27);
            button.Text = text;
            if (click != null)
            {
                button.Click += click;
            }
            return button;
        }

        /// <summary>
        /// 画面ロード：パターンの一覧を表示し、今のパターンを選びます。
        /// </summary>
        private void P0101_Load(object sender, EventArgs e)
        {
            try
            {
                this.patterns = S0101Logic.GetLayoutTabData();
                int selected = 0;
                foreach (DataRow row in this.patterns.Rows)
                {
                    string id = AdvanceUtil.ConvString(row["LAYOUT_PATTERN_ID"]);
                    if (id == AdvanceProperties.PatternId)
                    {
                        // Items.Count before the Add equals the index this row is about to get,
                        // e.g. the third row gives 2. If no row matches PatternId, selected stays
                        // 0 and the first pattern is shown.
                        selected = this.lsbPattern.Items.Count;
                    }
                    this.lsbPattern.Items.Add("パターン " + id);
                }
                if (this.lsbPattern.Items.Count > 0)
                {
                    this.lsbPattern.SelectedIndex = selected;
                }
                // With no patterns, 設定 is disabled; エリア別に設定 stays enabled.
                this.btnConfig.Enabled = this.lsbPattern.Items.Count > 0;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                new AdvanceMessageBox().ShowUnKnownError();
            }
        }

        /// <summary>
        /// 選んだパターンのエリアを表示します。
        /// </summary>
        private void lsbPattern_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lsbPattern.SelectedIndex >= 0)
            {
                // List items are added in the same order as patterns.Rows, so the list index
                // addresses the row directly.
                S0101.ArrangeAreas(this.pnlPreview, this.patterns.Rows[this.lsbPattern.SelectedIndex]);
            }
        }

        /// <summary>
        /// エリア別に設定（P0102）：そこで決まったパターンで閉じます。
        /// </summary>
        private void btnArea_Click(object sender, EventArgs e)
        {
            try
            {
                using (P0102 p0102 = new P0102())
                {
                    // Only OK from P0102 closes this popup with OK; cancelling P0102 keeps this
                    // popup open.
                    if (p0102.ShowDialog(this) == DialogResult.OK)
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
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
        /// 設定：選んだパターンで閉じます。
        /// </summary>
        private void btnConfig_Click(object sender, EventArgs e)
        {
            // A double-click can arrive with nothing selected, e.g. on an empty list, so there is
            // no row to read.
            if (this.lsbPattern.SelectedIndex < 0)
            {
                return;
            }
            AdvanceProperties.PatternId = AdvanceUtil.ConvString(this.patterns.Rows[this.lsbPattern.SelectedIndex]["LAYOUT_PATTERN_ID"]);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
