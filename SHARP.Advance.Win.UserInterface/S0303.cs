/*
 * A form that exports the current site's product data to a CSV file. The export button opens a
 * save dialog preset to Items.csv; on OK it passes the site ID and the chosen path to S0303Logic
 * and then shows a P0302 message with the number of exported rows. Any exception during this is
 * logged and reported as an unknown error. SaveData has nothing to persist and reports success.
 */
namespace SHARP.Advance.Win.UserInterface
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
    using SHARP.Advance.Win.Common;

	/// <summary>
	/// S0303 の概要の説明です。
	/// </summary>
	public class S0303 : BaseSubForm
	{
        /// <summary>
        /// The message text needs the exported count for {0}; the count is passed to the message
        /// form through ProcNumber.
        /// </summary>
        private const string MSG_ID_I022 = "I022"; // 商品データCSV出力が完了しました。エクスポートしたファイル件数：{0}件
        private Label label1;
        private Button btnExport;
        private SaveFileDialog sfdCsv;
        private Label label2;
        private S0303Logic _slogic;

        private SHARP.Advance.Win.Common.Logging log;

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btnExport = new System.Windows.Forms.Button();
            this.sfdCsv = new System.Windows.Forms.SaveFileDialog();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(33, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(157, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "商品データのエクスポート";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(36, 97);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(90, 27);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "エクスポート";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // sfdCsv
            // 
            this.sfdCsv.RestoreDirectory = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(364, 28);
            this.label2.TabIndex = 2;
            this.label2.Text = "現在の商品データをCSV形式でエクスポートします。\r\nエクスポートしたファイルはMicrosoft Excelなどで編集が可能です。";
            // 
            // S0303
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(776, 634);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.label1);
            this.Name = "S0303";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public S0303()
        {
            InitializeComponent();

            this._slogic = new S0303Logic();
            // The logger is tagged with S0303, the type that declares this constructor.
            log = new SHARP.Advance.Win.Common.Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// エクスポートボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // CSV保存先ダイアログ
                this.sfdCsv.FileName = "Items.csv";
                // Name, folder and filter are set again before each dialog, so each click starts
                // from Items.csv with the CSV filter.
                this.sfdCsv.InitialDirectory = @"C:\";
                this.sfdCsv.Filter = "CSV files (*.csv)|*.csv|すべてのファイル(*.*)|*.*";
                // FilterIndex counts from 1, so 1 selects the CSV entry of the filter.
                this.sfdCsv.FilterIndex = 1;
                DialogResult result = this.sfdCsv.ShowDialog(this);
                // On Cancel nothing is exported and no message is shown.
                if (result == DialogResult.OK)
                {
                    // CSVファイル出力処理
                    int count = this._slogic.CreateCsvFile(AdvanceUtil.ConvInt(AdvanceProperties.SiteId), this.sfdCsv.FileName);

                    // 情報メッセージを表示
                    P0302 messageForm = new P0302();
                    // 商品データCSV出力が完了しました。エクスポートしたファイル件数：{0}件
                    messageForm.ProcNumber = count;
                    messageForm.MsgId = MSG_ID_I022;
                    messageForm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                // This also catches the exception the logic throws when no save path is given.
                log.Error(ex);
                AdvanceMessageBox mbox = new AdvanceMessageBox();
                mbox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 保存ボタン押下処理
        /// </summary>
        /// <returns>処理結果判定(true：正常 false：異常)</returns>
        public override bool SaveData()
        {
            // Returns true unconditionally, because this screen has no data to save.
            return true; // 保存正常終了
        }
    }
}
