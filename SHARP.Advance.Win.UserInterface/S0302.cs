/*
 * A form with one button that imports products from a CSV file. It reads and checks the whole file
 * first. Only when every row passes does it open a transaction, save each product, and schedule a
 * job on that same transaction. Problems found in the file appear as a warning with their reason,
 * while any exception is logged and reported as an unknown error.
 */
namespace SHARP.Advance.Win.UserInterface
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using SHARP.Advance.Win.Common;

    /// <summary>
    /// 商品データの取り込み（S0303 で書き出した CSV を読み込む）
    /// </summary>
    public class S0302 : BaseSubForm
    {
        private const string MESSAGE_ID_I001 = "I001";
        private const string MESSAGE_ID_W003 = "W003";
        private Label label1;
        private Label label2;
        private Button btnImport;
        private OpenFileDialog ofdCsv;

        private SHARP.Advance.Win.Common.Logging log;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnImport = new System.Windows.Forms.Button();
            this.ofdCsv = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(33, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(157, 24);
            this.label1.Text = "商品データのインポート";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 54);
            this.label2.Name = "label2";
            this.label2.Text = "エクスポートした形式のCSVファイルから商品データをインポートします。\r\n同じ商品IDの商品は、ファイルの内容で置き換えます。";
            this.btnImport.Location = new System.Drawing.Point(36, 97);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(90, 27);
            this.btnImport.TabIndex = 0;
            this.btnImport.Text = "インポート";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            this.ofdCsv.Filter = "CSV files (*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            this.ofdCsv.RestoreDirectory = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(776, 634);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "S0302";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public S0302()
        {
            InitializeComponent();

            log = new SHARP.Advance.Win.Common.Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// インポートボタン：選んだCSVファイルを検査して商品を保存する
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancelling the dialog ends the click without doing anything.
                if (this.ofdCsv.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                AdvanceMessageBox mbox = new AdvanceMessageBox();
                List<object[]> items;
                string[] message = S0302Logic.GetItems(S0302Logic.ReadCsvFile(this.ofdCsv.FileName), out items);
                if (message != null)
                {
                    // Returning here means no database work starts for a file that has any bad
                    // row.
                    mbox.Show(MESSAGE_ID_W003, message);
                    return;
                }

                AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
                dac.BeginTrans();
                S0302Logic.SaveItems(items, dac);
                new JobSchedule().Schedule("S0302", dac);

                mbox.Show(MESSAGE_ID_I001);
            }
            catch (Exception ex)
            {
                // This also catches errors from reading the file and from saving.
                log.Error(ex);
                AdvanceMessageBox mbox = new AdvanceMessageBox();
                mbox.ShowUnKnownError();
            }
        }
    }
}
