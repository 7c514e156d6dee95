/*
 * Shows the current site's stylesheet text in a multiline text box, tracks unsaved edits through
 * the AdvanceProperties.IsEditedSubForm flag, and saves the text from the save button or on close.
 * Load reads the first row through S0103Logic. Any text change sets the flag. SaveData writes the
 * text and runs the "S0103" job schedule on one data access object, then clears the flag. SaveData
 * has no catch of its own, so its exceptions reach the click and closing handlers, which log them
 * and show the unknown-error message.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// スタイルシート設定クラス
    /// </summary>
    public class S0103 : BaseSubForm
    {
        // 定数
        private const string MESSAGE_ID_I001 = "I001";
        private const string MESSAGE_ID_Q005 = "Q005";
        private const string MESSAGE_ID_W003 = "W003";

        // ログ機能
        private Logging log;

        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button2;
        private SHARP.Advance.Win.UserControls.SimpleComment simpleComment1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public S0103()
        {
            InitializeComponent();

            // The logger is created for the declaring type, S0103, so log entries are tagged with
            // this form.
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod()
                                                    .DeclaringType);
        }

        /// <summary>
        /// Load時の処理を行う
        /// </summary>
        private void S0103_Load(object sender, EventArgs e)
        {
            try
            {
                // If the query returns no rows, Rows[0] below throws, and the catch shows the
                // unknown-error message instead of an empty editor.
                DataTable styleSheetData = S0103Logic.GetStyleSheetData();

                //  スタイルシート表示
                textBox1.Text = styleSheetData.Rows[0]["STYLE_SHEET"].ToString();

                //  選択状態を解除する
                textBox1.Select(0, 0);
                // Setting Text above raised TextChanged, which set the flag to true, so it is
                // reset here and the loaded text is not taken as an edit.
                AdvanceProperties.IsEditedSubForm = false;

            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox box = new AdvanceMessageBox();

                // データベースアクセス時に未知のエラーが発生しました。
                // システム管理者に連絡してください。
                box.ShowUnKnownError();
                return;

            }

        }
        /// <summary>
        /// 編集内容判定処理
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Any change sets the flag, whether typed or set in code, so code that fills the box
            // must reset the flag afterwards.
            AdvanceProperties.IsEditedSubForm = true;
        }

        /// <summary>
        /// 終了時の処理
        /// </summary>
        private void S0103_FormClosing(object sender, FormClosingEventArgs e)
        {
            AdvanceMessageBox box;

            try
            {
                // With no pending edits there is no prompt and the form closes.
                if (AdvanceProperties.IsEditedSubForm == true)
                {
                    box = new AdvanceMessageBox();
                    //Q005	保存してよろしいですか？
                    DialogResult result = box.Show(MESSAGE_ID_Q005);
                    switch (result)
                    {
                        case DialogResult.Yes:
                            // A false return keeps the form open. An exception goes to the catch
                            // below, which also cancels the close.
                            if (SaveData() == false)
                            {
                                e.Cancel = true;
                            }
                            break;
                        case DialogResult.No:
                            // Clears the flag so the edits are discarded and the form closes
                            // without a later prompt.
                            AdvanceProperties.IsEditedSubForm = false;
                            break;
                        case DialogResult.Cancel:
                            e.Cancel = true;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // The close is cancelled on any error, so unsaved text stays in the form.
                e.Cancel = true;
                box = new AdvanceMessageBox();
                // データベースアクセス時に未知のエラーが発生しました。
                // システム管理者に連絡してください。
                box.ShowUnKnownError();
                return;
            }

        }

        /// <summary>
        /// 設定保存ボタンのクリックイベント
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                // The return value is ignored here. Exceptions are handled in the catch below,
                // which leaves the edit flag set.
                SaveData();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox box = new AdvanceMessageBox();
                // データベースアクセス時に未知のエラーが発生しました。
                // システム管理者に連絡してください。
                box.ShowUnKnownError();
                return;
            }
        }


        /// <summary>
        /// スタイルシートデータを保存する。
        /// </summary>
        public override bool SaveData()
        {
            // The previous cursor is saved, then restored in the finally block even if the save
            // throws.
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // メッセージボックス
                AdvanceMessageBox box = new AdvanceMessageBox();

                AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
                // The same dac is passed to both the update and the job schedule, so both run
                // inside the transaction begun here.
                dac.BeginTrans();
                // ＤＢを更新する
                S0103Logic.SaveStyleSheetData(textBox1.Text, dac);

                // ジョブスケジュール処理
                JobSchedule schedule = new JobSchedule();
                schedule.Schedule("S0103",dac);

                // I001	保存しました。
                box.Show(MESSAGE_ID_I001);
                // The flag is cleared only after the save succeeds; after an exception it stays
                // set, so closing still prompts.
                AdvanceProperties.IsEditedSubForm = false;
                return true;
            }
            finally
            {
                Cursor.Current = currentCursor;
            }
        }

        /// <summary>
        /// リソースの破棄
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S0103));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.simpleComment1 = new SHARP.Advance.Win.UserControls.SimpleComment();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(12, 40);
            this.textBox1.MaxLength = 65535;
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(748, 556);
            this.textBox1.TabIndex = 0;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Location = new System.Drawing.Point(680, 602);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 27);
            this.button2.TabIndex = 1;
            this.button2.Text = "設定保存";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // simpleComment1
            // 
            this.simpleComment1.AutoSize = true;
            this.simpleComment1.BackColor = System.Drawing.Color.Transparent;
            this.simpleComment1.Comment = "「style.css」 に追加するスタイルを記入してください。";
            this.simpleComment1.CommentFont = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.simpleComment1.CommentForeColor = System.Drawing.SystemColors.ControlText;
            this.simpleComment1.IconAlign = ((SHARP.Advance.Win.UserControls.SimpleComment.IMAGE_ALIGN)(SHARP.Advance.Win.UserControls.SimpleComment.IMAGE_ALIGN.LEFT));
            this.simpleComment1.IconImage = ((System.Drawing.Image)(resources.GetObject("simpleComment1.IconImage")));
            this.simpleComment1.Location = new System.Drawing.Point(12, 12);
            this.simpleComment1.Name = "simpleComment1";
            this.simpleComment1.Size = new System.Drawing.Size(316, 22);
            this.simpleComment1.TabIndex = 2;
            // 
            // S0103
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(772, 634);
            this.Controls.Add(this.simpleComment1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.textBox1);
            this.Name = "S0103";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S0103_FormClosing);
            this.Load += new System.EventHandler(this.S0103_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
