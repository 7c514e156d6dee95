/*
 * Lets the user pick a related product group from a drop-down and assign it to a batch of items.
 * On load, the form copies the space-separated id list from AdvanceProperties.ItemId. It then
 * fills the combo with P0307Data rows read from DT_ITEM_GROUP for the current site. On save,
 * P0307Logic checks that a group is selected. P0307DataAccess.UpdateDtItem then rewrites
 * CMD_CATEGORY_ID and PRODUCT_GRP_ID in DT_ITEM in chunks of up to 200 ids, and a P0307 job is
 * scheduled, all through one AdvanceDataAcccessUtil instance.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Data.OleDb;
using SHARP.Advance.Win.Common;

using SHARP.Advance.Win.Common.Properties;
using SHARP.Advance.Win.UserInterface.Properties;

namespace SHARP.Advance.Win.UserInterface
{
    public partial class P0307 : BasePopUpForm
    {
        #region 定数

        /// <summary>
        /// Message ids passed to AdvanceMessageBox.Show: I001 after a completed save, W003 when no
        /// group is selected.
        /// </summary>
        private const string MESSAGE_ID_I001 = "I001";
        private const string MESSAGE_ID_W003 = "W003";

        #endregion

        #region フィールド変数

        /// <summary>
        /// Dtitemからselect1行
        /// </summary>
        private string masterItems;
        /// <summary>
        /// ログ情報
        /// </summary>
        Logging log;
        
        #endregion

        /// <summary>
        /// Holds the group chosen by the last save. It stays null until a save passes validation
        /// and is reset to null if that save then fails.
        /// </summary>
        public P0307Data Data = null;

        public P0307()
        {
            InitializeComponent();
            log = new Logging(MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// フォームが開かれたときに発生
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void P0307_Load(object sender, EventArgs e)
        {
            // Any failure while reading the id list or filling the combo is logged and reported,
            // and the form stays open with whatever was loaded.
            try
            {
                //Dt_itemからselect1行
                masterItems = AdvanceProperties.ItemId;

                // コンボセット
                P0307DataAccess.SetCombo(this.comboBox1);
            }
            catch (Exception ex)
            {
                //エラーログ出力
                log.Error(ex);
                AdvanceMessageBox messageBox = new AdvanceMessageBox();
                messageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 保存ボタンのイベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void btnSettingSave_Click(object sender, EventArgs e)
        {
            // The current cursor is kept so the finally block can restore it whether the save
            // returns early, completes or throws.
            Cursor csr = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                AdvanceMessageBox messageBox = new AdvanceMessageBox();

                // ExistError is true when no P0307Data is selected; the user is warned and no
                // database work starts.
                bool err = P0307Logic.ExistError(this.comboBox1);

                if (err)
                {
                    messageBox.Show(MESSAGE_ID_W003, P0307Logic.GetMessage());
                    return;
                }

                // 処理継続
                this.DialogResult = DialogResult.OK;
                // The cast cannot fail here, because the check above confirmed that the selected
                // item is a P0307Data.
                Data = (P0307Data)this.comboBox1.SelectedItem;

                //dtitemは最大199個までそれ以上は200個ずつ
                int roop = 199;
                // se0 is the index of the last id, so the count minus one. An empty list gives -1,
                // so the loop never runs and no rows are updated. roop marks where the first chunk
                // ends, at most index 199.
                int se0 = this.masterItems.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries).Length - 1;
                if (roop > se0)
                {
                    roop = se0;
                }

                AdvanceDataAcccessUtil dataAccessUtil = new AdvanceDataAcccessUtil();
                // The transaction is begun on the instance that every chunk update and the job
                // scheduler then receive.
                dataAccessUtil.BeginTrans();

                // The loop acts only when i reaches roop, the last index of the current chunk. For
                // 450 ids: at i=199 the first 200 are sent, at i=399 the next 200, then roop is
                // capped to 449 and the last 50 go at i=449.
                for (int i = 0; i <= se0; i++)
                {
                    // Splitting with a limit of 200 leaves the rest of the text in the last
                    // element. That element is cut to its first 8 characters to give the 200th id,
                    // which relies on each id being 8 characters long.
                    if (i == roop)
                    {

                        //roop回目の配列長を作成
                        string[] se = masterItems.Split(new string[] { " " }, 200, StringSplitOptions.RemoveEmptyEntries);
                        //最後の配列の空白文字以下削除
                        se[se.Length - 1] = se[se.Length - 1].Substring(0, 8);

                        // With 8-character ids each followed by a space, 200 ids take 1800
                        // characters, so this drops the chunk just taken. On the final chunk the
                        // text is at most 1799 characters, so nothing is removed.
                        if (1800 < masterItems.Trim().Length)
                        {
                            //roop*9文字を削除
                            masterItems = masterItems.Trim().Substring(1800);
                        }

                        //Dt_itemの更新
                        P0307DataAccess.UpdateDtItem(se, Data, dataAccessUtil);
                        //次の200回目の配列
                        roop = roop + 200;

                        // Capping at se0 makes the last, shorter chunk fire at the final index
                        // instead of being skipped.
                        if (roop > se0)
                        {
                            roop = se0;
                        }
                    }
                }

                #region ジョブスケジュール
                //バッチ起動
                JobSchedule js = new JobSchedule();
                // Reached only after every chunk update has succeeded, and it uses the same data
                // access instance.
                js.Schedule("P0307", dataAccessUtil);
                #endregion

                // 完了メッセージ
                messageBox.Show(MESSAGE_ID_I001);

                //該当フォーム閉じる
                this.Close();

            }
            catch (Exception ex)
            {
                // Resets the OK set earlier and clears Data, so a caller never sees a failed save
                // as a chosen group.
                this.DialogResult = DialogResult.None;
                Data = null;
                //エラーログ出力
                log.Error(ex);
                AdvanceMessageBox messageBox = new AdvanceMessageBox();
                messageBox.ShowUnKnownError();
            }
            finally
            {
                Cursor.Current = csr;
            }
        }

        /// <summary>
        /// キャンセルボタンのイベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // btnCancel also carries DialogResult.Cancel and is the form's CancelButton, so
                // pressing Esc ends here too.
                this.Close();
            }
            catch (Exception ex)
            {
                //エラーログ出力
                log.Error(ex);
                AdvanceMessageBox messageBox = new AdvanceMessageBox();
                messageBox.ShowUnKnownError();
            }
        }
    }

    /// <summary>
    /// コンボボックスの値を保持するクラス
    /// nullチェック用
    /// </summary>
    public class P0307Data
    {
        /// <summary>
        /// Fields are filled from one DT_ITEM_GROUP row. ToString returns the name so the combo
        /// displays it.
        /// </summary>
        public int ProductGrpID;
        public int CMDCategoryID;
        public string ProductGrpName;

        /// <summary>
        /// 関連商品グループ名返却メソッド：Overrideで宣言
        /// </summary>
        public override string ToString()
        {
            return this.ProductGrpName;
        }
    }

    internal class P0307DataAccess
    {
        /// <summary>
        /// コンボボックスにセット
        /// </summary>
        /// <param name="combo">使用するコンボボックス</param>
        public static void SetCombo(ComboBox combo)
        {
            //マスタ取得
            var sb = "SELECT PRODUCT_GRP_ID,CMD_CATEGORY_ID,PRODUCT_GRP_NAME FROM DT_ITEM_GROUP WHERE SITE_ID = ? ORDER BY CMD_CATEGORY_ID,PRODUCT_GRP_ID";
            AdvanceDataAcccessUtil dataAccessUtil = new AdvanceDataAcccessUtil();
            var param = new OleDbCommand(sb);
            param.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));

            DataSet datatblOleDB = dataAccessUtil.Search(param);
            // ItemArray follows the SELECT column order: 0 is the group id, 1 the category id and
            // 2 the name.
            for (int i = 0; i < datatblOleDB.Tables[0].Rows.Count; i++)
            {
                // Groups without a CMD_CATEGORY_ID are left out of the combo.
                if ((datatblOleDB.Tables[0].Rows[i].ItemArray[1] != System.DBNull.Value) &&
                    (datatblOleDB.Tables[0].Rows[i].ItemArray[1] != null))
                {
                    P0307Data data = new P0307Data();
                    data.ProductGrpID = Convert.ToInt32(datatblOleDB.Tables[0].Rows[i].ItemArray[0]);
                    data.CMDCategoryID = Convert.ToInt32(datatblOleDB.Tables[0].Rows[i].ItemArray[1]);
                    data.ProductGrpName = Convert.ToString(datatblOleDB.Tables[0].Rows[i].ItemArray[2]);
                    combo.Items.Add(data);
                }
            }
        }

        /// <summary>
        /// 選択した関連商品グループでDtItemを更新
        /// </summary>
        /// <param name="items">選択した中分類一覧</param>
        /// <param name="comboData">コンボデータ</param>
        /// <param name="dac">AdvanceDataAcccessUtilインスタンス</param>
        public static void UpdateDtItem(string[] items, P0307Data comboData, AdvanceDataAcccessUtil dac)
        {
            var sb = new StringBuilder();
            sb.Append("UPDATE DT_ITEM");
            sb.Append(" SET   CMD_CATEGORY_ID = ?");
            sb.Append(" ,     PRODUCT_GRP_ID = ?");
            sb.Append(" WHERE SITE_ID = ?");
            sb.Append(" AND   CMD_BASIC_ID IN (");
            // Adds one placeholder per id, so three ids give "IN (?,?,?)".
            for (int i = 0; i < items.GetLength(0); i++)
            {
                sb.Append("?");
                if (i != items.GetLength(0) - 1)
                    sb.Append(",");
            }
            sb.Append("                       )");

            var param = new OleDbCommand(sb.ToString());
            // OleDb binds "?" by position, so the Add order must match the placeholders: category,
            // group, site, then each id in array order.
            param.Parameters.Add(new OleDbParameter("CMD_CATEGORY_ID", comboData.CMDCategoryID));
            param.Parameters.Add(new OleDbParameter("PRODUCT_GRP_ID", comboData.ProductGrpID));
            param.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
            for (int i = 0; i < items.GetLength(0); i++)
            {
                param.Parameters.Add(new OleDbParameter(("CMD_BASIC_ID" + i.ToString()), items[i]));
            }
            dac.Update(param);
        }
    }
}
