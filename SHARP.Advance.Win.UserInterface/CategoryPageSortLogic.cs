/*
 * Turns a reordered page tree back into DT_PAGE rows. GetPageData and GetPageInfo load the site's
 * pages and map each row into a DtPageSortData, which the tree nodes must carry in Tag, or the
 * casts below throw. UpdateDtPage first rewrites each node's Tag from its position and check
 * state, then adjusts attestation flags along the page hierarchy. Finally it writes each non-root
 * node and schedules job M0001 on one AdvanceDataAcccessUtil inside a transaction.
 */
using System.Data;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    public class CategoryPageSortLogic
    {
        //------------------------------------------------------
        // 定数定義
        //------------------------------------------------------
        /// <summary>000のみの"000"</summary>
        private const string THREE_ZERO = "000";

        /// <summary>
        /// プライマリのページ情報のテーブルを取得
        ///   他、メンバの情報を取得
        /// </summary>
        /// <returns>プライマリのページ情報</returns>
        public DataTable GetPageData()
        {

            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();

            // DB情報
            CategoryPageSortDataAccess dao = new CategoryPageSortDataAccess();

            DataSet pageds = dao.GetDtPage(dac);

            // Only the first table is returned, with its rows already sorted by TREE_ADDR.
            return pageds.Tables[0];
        }

        /// <summary>
        /// プライマリのページ情報を<see cref="DtPageSortData"/>へ
        /// </summary>
        /// <param name="row">プライマリのページ情報</param>
        /// <returns>ページ情報</returns>
        public DtPageSortData GetPageInfo(DataRow row)
        {
            DtPageSortData result = new DtPageSortData();

            // PAGE_KIND and PAGE_NAME are carried along but are not written back by
            // UpdateDtPageToSort.
            result.PageId = AdvanceUtil.ConvInt(row["PAGE_ID"]);
            result.PageKind = AdvanceUtil.ConvInt(row["PAGE_KIND"]);
            result.PageName = AdvanceUtil.ConvString(row["PAGE_NAME"]);
            result.TreeAddress = AdvanceUtil.ConvString(row["TREE_ADDR"]);
            result.OpeningFlg = AdvanceUtil.ConvBoolean(row["OPENING_FLG"]);
            result.AttestationFlg = AdvanceUtil.ConvBoolean(row["ATTESTATION_FLG"],false);
            return result;
        }

        /// <summary>
        /// 入れ変え後の<see cref="TreeView"/>内
        /// の<see cref="DtPageSortData"/>を
        /// TreeAddressとOpeningFlgを変更する。
        ///
        /// ※<see cref="DtPageSortData.TreeAddress"/> : Key
        ///   <remarks>
        ///     TreeAddressは階層ごとの順番を3けたずつ連結した文字列
        /// 　</remarks>
        /// </summary>
        /// <param name="tv"></param>
        private void ReSetTreeAddressAndOpeningFlg(TreeView tv)
        {

            // ルート内を⇒[カテゴリのレベル = 0]
            foreach (TreeNode rootNode in tv.Nodes)
            {
                // ルートの子要素を⇒[カテゴリのレベル = 1]
                // ツリーアドレス・カテゴリ・ページのカウントを毎カテゴリごとに初期化
                ReSetTreeAddressAndOpeningFlg(rootNode, 0,0,0);
            }

        }

        /// <summary>
        /// ツリーアドレスとオープンフラグの変更
        /// </summary>
        /// <param name="rootNode">カテゴリのルートノード</param>
        /// <param name="categoryCount">カテゴリのノードの階層カウント</param>
        /// <param name="firstPageCount">ページのノードの第１階層</param>
        /// <param name="secondPageCount">ページのノードの第２階層</param>
        private void ReSetTreeAddressAndOpeningFlg(TreeNode rootNode,int categoryCount,int firstPageCount,int secondPageCount)
        {
            // Counters arrive by value, so a recursive call cannot disturb the caller's sibling
            // numbering. Each root starts from 0,0,0, so its categories are numbered from 001
            // upward.
            foreach (TreeNode childrenNode in rootNode.Nodes)
            {

                //-----
                // 階層ごとの順番を更新
                //-----

                switch (childrenNode.Level)
                {
                    case 0:
                        categoryCount = 0;
                        firstPageCount = 0;
                        secondPageCount = 0;
                        break;
                    // A level-1 node takes the next category number and clears both page counters,
                    // so the second category becomes "002000000".
                    case 1:
                        categoryCount++;
                        firstPageCount = 0;
                        secondPageCount = 0;
                        break;
                    // The third level-2 page under the second category becomes "002003000", and
                    // its level-3 children then count from 001, giving "002003001" for the first.
                    case 2:
                        firstPageCount++;
                        secondPageCount = 0;
                        break;
                    // Nodes deeper than level 3 match no case and keep the counts they were given,
                    // so they share their parent's address. A count above 999 formats as four
                    // digits and lengthens the address.
                    case 3:
                        secondPageCount++;
                        break;
                }

                //-----
                // 管理している情報を元に TreeAddress文字列（000000000） を編集
                //-----
                ((DtPageSortData)childrenNode.Tag).TreeAddress = categoryCount.ToString(THREE_ZERO) + firstPageCount.ToString(THREE_ZERO) + secondPageCount.ToString(THREE_ZERO);

                //-----
                // チェックボックスの編集
                //-----
                ((DtPageSortData)childrenNode.Tag).OpeningFlg = childrenNode.Checked;

                // 編集したツリーアドレスの情報をDTO格納（つまり 親要素を編集後 次に子要素・孫要素）
                if (childrenNode.Nodes.Count > 0)
                {
                    // This node's address is set before recursing, so the tree is rewritten
                    // top-down and the children continue from the counts as they stand after this
                    // node.
                    ReSetTreeAddressAndOpeningFlg(childrenNode,categoryCount,firstPageCount,secondPageCount);
                }
            }

        }

        /// <summary>
        /// 画像アップロード承認依頼フラグの変更
        /// </summary>
        /// <param name="tv">ツリービュー</param>
        /// <returns>依頼フラグの書き換えがあればtrue</returns>
        private bool ReSetAttestationFlg(TreeView tv)
        {
            // Becomes true whenever any attestation flag is changed; UpdateDtPage returns this
            // value.
            bool rewriteSortflg = false;

            // 第１階層ごとで管理
            bool firstPageFlg;
            // 第2階層ごとで管理
            bool secondPageFlg;
            // Flag of the current level-2 page, pushed down to its level-3 children.
            bool pageFlg;

            // ルート内のカテゴリを走査
            foreach (TreeNode root in tv.Nodes)
            {
                // ルートは承認依頼なしにする
                ((DtPageSortData)root.Tag).AttestationFlg = false;

                // 第１階層ごとのページを走査
                foreach (TreeNode firstPage in root.Nodes)
                {

                    // Recomputed for each level-1 page from its descendants only. The page's own
                    // stored flag does not count, so a level-1 page with no flagged descendants
                    // ends up false.
                    firstPageFlg = false;

                    // 第2階層ごとのページを走査
                    foreach (TreeNode secondPage in firstPage.Nodes)
                    {
                        // 承認依頼フラグの取得
                        pageFlg = (((DtPageSortData)secondPage.Tag).AttestationFlg);

                        // 走査ページが一度でも承認依頼フラグが立っていれば
                        // 第１階層のページの承認依頼フラグも立つ
                        if (pageFlg) 
                        {
                            firstPageFlg = true;
                        }

                        // 第３階層ごとのページを走査
                        foreach (TreeNode thirdPage in secondPage.Nodes)
                        {

                            // Only true is pushed down: a flagged level-2 page forces each
                            // unflagged child to true, while an unflagged parent leaves its
                            // children as they are.
                            if (pageFlg && (((DtPageSortData)thirdPage.Tag).AttestationFlg != pageFlg))
                            {
                                // 親ページが承認依頼ありなら
                                // 子ページも承認依頼ありに編集
                                ((DtPageSortData)thirdPage.Tag).AttestationFlg = true;
                                rewriteSortflg = true;
                            }

                            if (((DtPageSortData)thirdPage.Tag).AttestationFlg)
                            {
                                // 走査ページが一度でも承認依頼フラグが立っていれば
                                // 第１階層のページの承認依頼フラグも立つ
                                firstPageFlg = true;
                            }

                        }

                    }

                    // Level-2 flags are never changed here. For example, a flagged level-2 page
                    // with two unflagged children sets both children true and its level-1 page
                    // true, and the method returns true.
                    if (((DtPageSortData)firstPage.Tag).AttestationFlg != firstPageFlg)
                    {
                        // firstPageFlgとfirstPageの承認依頼フラグが異なれば
                        // firstPageFlgに合わせて編集
                        ((DtPageSortData)firstPage.Tag).AttestationFlg = firstPageFlg;
                        rewriteSortflg = true;
                    }

                }
            }

            return rewriteSortflg;
        }

        /// <summary>
        /// 編集した[TreeAddress]と[OpeningFlg]を元にプライマリのページ情報を更新
        /// </summary>
        /// <param name="tv">編集後の<see cref="TreeView"/></param>
        /// <returns>画像アップロード承認依頼フラグの書き換えがあればtrue</returns>
        public bool UpdateDtPage(TreeView tv)
        {
            // 編集したツリーアドレスとオープンフラグの再編集
            ReSetTreeAddressAndOpeningFlg(tv);
            // Both passes change the Tags before any write, because the writes read straight from
            // the Tags; a later rollback does not undo these in-memory changes.
            bool rewriteSortFlg = ReSetAttestationFlg(tv);

            // ツリービュー内に存在するルートを走査(ルートは登録不要)
            // ルートの次がTreeView内に登録されている初階層

            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            CategoryPageSortDataAccess dao = new CategoryPageSortDataAccess();

            try
            {
                // The page updates and the job schedule share this dac and the transaction begun
                // on it.
                dac.BeginTrans();

                // Root nodes themselves are not written, only their descendants.
                foreach (TreeNode rootNode in tv.Nodes)
                {
                    UpdateDtPage(rootNode, dac, dao);
                }

                JobSchedule js = new JobSchedule();
                // Scheduled only after every page row has been written, through the same dac.
                js.Schedule("M0001", "05", dac);
            }
            catch
            {
                // Any failure rolls back and rethrows, so the caller sees the exception and gets
                // no return value.
                dac.Rollback();
                throw;
            }

            return rewriteSortFlg;
        }

        /// <summary>
        /// カテゴリごとに<see cref="DtPageSortData"/>をDBへ更新
        /// </summary>
        /// <remarks>
        /// 再帰処理
        /// </remarks>
        /// <param name="rootNode">カテゴリにおける「ルート」</param>
        /// <param name="dac"></param>
        /// <param name="dao"></param>
        private void UpdateDtPage(TreeNode rootNode,AdvanceDataAcccessUtil dac, CategoryPageSortDataAccess dao)
        {
            // 親が持つ子要素の走査
            foreach (TreeNode childrenNode in rootNode.Nodes)
            {
                // 子要素のツリービューにあるデータオブジェクトをDTO格納
                DtPageSortData saveData = (DtPageSortData)childrenNode.Tag;

                // Each node is written before its children, depth first; the result of the update
                // is not checked.
                dao.UpdateDtPageToSort(dac, saveData);

                // 走査した子要素の子要素がいた場合
                if (childrenNode.Nodes.Count > 0)
                {
                    UpdateDtPage(childrenNode,dac,dao);
                }
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CategoryPageSortLogic() {}

    }
}
