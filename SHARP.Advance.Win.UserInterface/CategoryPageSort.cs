/*
 * Modal dialog that lets the user reorder the site's categories and pages by dragging them in a
 * checkbox tree, then save the result. On load, the SortTreeView receives its drop-rule and
 * after-drop delegates. SetSiteMap then builds a tree of top page, categories, pages and sub-pages
 * (levels 0 to 3) from rows supplied by CategoryPageSortLogic, and stores each row's
 * DtPageSortData in the node's Tag. User check edits and drops both run MatchCorrespondence and
 * DropMatchCorrespondence. These keep a checked page's ancestors checked, and uncheck a category
 * once none of its pages remains checked. The isInitializingSiteMap and isUpdatingSiteMap flags
 * stop these programmatic Checked changes from re-entering the check handlers. The save button
 * hands the tree to CategoryPageSortLogic.UpdateDtPage and closes the dialog with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;

using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserControls;
using System.Data;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// カテゴリ・ページ一覧画面の並び替え設定
    /// </summary>
    public class CategoryPageSort : BasePopUpForm
    {
        #region 定数

        #region メッセージID

        /// <summary>並び替えを保存しました。</summary>
        private const String MESSAGE_ID_I001 = "I001";
        /// <summary>カテゴリ・ページの並び替えを保存しました。[ユーザー認証設定]画面の設定を確認してください。</summary>
        private const String MESSAGE_ID_I029 = "I029";
        /// <summary>この階層には移動できません。</summary>
        private const String MESSAGE_ID_W002 = "W002";
        #endregion

        /// <summary>カテゴリ・ページ情報 :サイトID</summary>
        public const string COLUMN_SITE_ID = "SITE_ID";
        /// <summary>カテゴリ・ページ情報 :ページID</summary>
        public const string COLUMN_PAGE_ID = "PAGE_ID";
        /// <summary>カテゴリ・ページ情報 :ページ名</summary>
        public const string COLUMN_PAGE_NAME = "PAGE_NAME";
        /// <summary>カテゴリ・ページ情報 :ページ種別</summary>
        public const string COLUMN_PAGE_KIND = "PAGE_KIND";
        /// <summary>カテゴリ・ページ情報 :ツリー階層番号</summary>
        public const string COLUMN_TREE_ADDR = "TREE_ADDR";
        /// <summary>カテゴリ・ページ情報 :表示設定</summary>
        public const string COLUMN_OPENING_FLG = "OPENING_FLG";
        /// <summary>カテゴリ・ページ情報 :承認設定</summary>
        public const string COLUMN_ATTESTATION_FLG = "ATTESTATION_FLG";

        #endregion


        #region フィールド
        /// <summary>ロガー</summary>
        private Logging log;
        #endregion


        /// <summary>
        /// メッセージを表示
        /// </summary>
        private AdvanceMessageBox advanceMessageBox = new AdvanceMessageBox();

        #region クラス変数

        /// <summary>サイトマップツリー初期化中フラグ</summary>
        private bool isInitializingSiteMap = false;
        /// <summary>サイトマップツリー更新中フラグ</summary>
        private bool isUpdatingSiteMap = false;

        /// <summary>
        /// Hook attached to stvSiteMap in the Load handler; it is held in a field for the lifetime
        /// of the form.
        /// </summary>
        WndProcHook treeViewWndProkHook = null;

        #endregion

        #region Dispose をオーバーライド

        protected override void Dispose( bool disposing )
        {
            // Releases the designer container before the base form cleans up; the null check
            // covers a form whose container was never created.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        System.ComponentModel.IContainer components = null;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CategoryPageSort()
        {
            InitializeComponent();

            log = new Logging( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType );
        }

        /// <summary>
        /// フォームを表示します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageCategorySort_Load(object sender, EventArgs e)
        {
            try
            {
                // Order matters: the delegates and settings must be on the tree before SetSiteMap
                // fills it. An empty page table makes SetSiteMap throw on Rows[0], which ends in
                // the catch below with an unknown-error message and an empty tree.
                InitializeTreeView(this.stvSiteMap);
                SetSiteMap(this.stvSiteMap);
                if (this.stvSiteMap.Nodes.Count > 0)
                {
                    DebugOutputTree(this.stvSiteMap.Nodes);
                }

                // The window-procedure hook is attached only after the tree has been filled; if
                // loading throws, it is never installed.
                treeViewWndProkHook = new WndProcHook(stvSiteMap,
                    new WndProcHook.WndProcDelegate(
                    SHARP.Advance.Win.Common.CommonWndProc.HookTreeViewWndProc));
            }
            catch( Exception ex )
            {
                log.Error(ex);
                advanceMessageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// Writes each node's page id, kind and slash-separated FullPath to the debug log, depth
        /// first. Every node's Tag must be a DtPageSortData, or the cast throws.
        /// </summary>
        private void DebugOutputTree(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                DtPageSortData data = (DtPageSortData)node.Tag;
                // {0,3: } right-aligns the id in a field three characters wide so the log columns
                // line up.
                log.Debug(String.Format("[並び替え]PageId={0,3: }, PageKind={1}, FullPath={2}", data.PageId.ToString(), data.PageKind.ToString(), node.FullPath));
                if (node.Nodes.Count > 0)
                {
                    DebugOutputTree(node.Nodes);
                }
            }

        }

        /// <summary>
        /// [表示設定]チェックチェンジング前イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void stvSiteMap_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                // Check changes made by code during building or propagation pass through without
                // the level test.
                if (isInitializingSiteMap || isUpdatingSiteMap)
                {
                    return;
                }
                // Only the top page (level 0) is locked: the user cannot toggle its box, and
                // warning W002 is shown instead.
                if (e.Node.Level == 0)
                {
                    advanceMessageBox.Show(MESSAGE_ID_W002);
                    e.Cancel = true;
                }
            }
            catch(Exception ex)
            {
                log.Error(ex);
                advanceMessageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// [表示設定]チェック変更後イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void stvSiteMap_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (isInitializingSiteMap || isUpdatingSiteMap)
            {
                return;
            }
            TreeView tree = (TreeView)sender;
            try
            {

                // Both handlers are detached and the flag is raised before MatchCorrespondence
                // sets Checked on other nodes; otherwise each of those assignments would fire
                // BeforeCheck and AfterCheck again and recurse through the tree.
                tree.BeginUpdate();
                tree.BeforeCheck -= stvSiteMap_BeforeCheck;
                tree.AfterCheck -= stvSiteMap_AfterCheck;

                isUpdatingSiteMap = true;

                    // カテゴリに対して操作した場合は全ての子孫のページ・カテゴリに適応 Tree構築後に1回呼び出し
                    MatchCorrespondence(e.Node);
            }
            catch( Exception ex )
            {
                log.Error(ex);
                advanceMessageBox.ShowUnKnownError();
            }
            finally
            {

                // Reattached in finally so the tree keeps reacting to the user even if propagation
                // threw.
                tree.BeforeCheck += stvSiteMap_BeforeCheck;
                tree.AfterCheck += stvSiteMap_AfterCheck;

                isUpdatingSiteMap = false;
                tree.EndUpdate();
            }
        }

        /// <summary>
        /// 設定保存ボタンのクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            // Remembers the current cursor so the finally block can restore it on both success and
            // failure.
            Cursor cur = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                CategoryPageSortLogic logic = new CategoryPageSortLogic();
                // UpdateDtPage saves the order of the tree as it now stands; a true result selects
                // message I029 instead of the plain I001 confirmation.
                bool isOpeningPossible = logic.UpdateDtPage(this.stvSiteMap);
                if (isOpeningPossible)
                {
                    advanceMessageBox.Show(MESSAGE_ID_I029);
                }
                else
                {
                    advanceMessageBox.Show(MESSAGE_ID_I001);
                }

                log.Debug("[並び替え]設定保存を実行");
                if (this.stvSiteMap.Nodes.Count > 0)
                {
                    DebugOutputTree(this.stvSiteMap.Nodes);
                }
                // DialogResultをOKに設定して閉じる
                this.DialogResult = DialogResult.OK;
            }
            catch( Exception ex )
            {
                // On failure DialogResult is never set, so the dialog stays open and the user can
                // retry or cancel.
                log.Error(ex);
                advanceMessageBox.ShowUnKnownError();
            }
            finally
            {
                Cursor.Current = cur;
            }
        }

        /// <summary>
        /// キャンセルボタンのクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel is also the form's CancelButton and carries DialogResult.Cancel itself, so
            // Esc closes the dialog the same way; nothing in the tree is saved.
            this.DialogResult = DialogResult.Cancel;
            log.Debug("[並び替え]キャンセルを実行");
        }

        #region 並び替え関数


        #region 初期処理時


        /// <summary>
        /// SortTreeViewの共通初期化部分
        /// </summary>
        /// <param name="stv">サイトマップ</param>
        private void InitializeTreeView(SortTreeView stv)
        {
                // These two delegates are how SortTreeView asks this form whether a drop is
                // allowed and tells it when a move has been made.
                stv.IsDropTarget = IsDropTarget;
                stv.DragDropAfter = DragDropAfter;

            stv.IsNodeCopy = false;
            stv.AllowDrop = true;
            ((System.Windows.Forms.TreeView)stv).Scrollable = true;
            // "/" makes FullPath read as names joined by slashes in the debug lines written by
            // DebugOutputTree and DragDropAfter.
            stv.PathSeparator = "/";

            // 初期化してから登録を行います
            stv.Nodes.Clear();
        }

        /// <summary>
        /// サイトマップの初期化処理。
        /// 並び替え時のSortTreeView独自処理は、この関数から上位を対象とする。
        /// </summary>
        /// <param name="tree"></param>
        private void SetSiteMap(TreeView tree)
        {
            try
            {
                // Raised for the whole build so that setting Checked on each new node skips the
                // check handlers; it is cleared in finally even when loading throws.
                this.isInitializingSiteMap = true;

                CategoryPageSortLogic logic = new CategoryPageSortLogic();
                DataTable tbl = logic.GetPageData();

                tree.Nodes.Clear();

                // Row 0 is taken as the top page and becomes the single root node, keyed by its
                // PageId text; an empty table throws here.
                DtPageSortData rootData = logic.GetPageInfo(tbl.Rows[0]);
                string rootkey = rootData.PageId.ToString();
                tree.Nodes.Add(rootkey, rootData.PageName);
                tree.Nodes[ rootkey].Checked = rootData.OpeningFlg;
                tree.Nodes[rootkey].Tag = rootData;
                // TreeAddressのチェック位置、新規デ－タの登録
                TreeNode firstNode = new TreeNode();
                // firstNode and secondeNode track the most recently added category and level-2
                // page, and each later row is hung under one of them. Rows must therefore be
                // ordered with every parent before its children. A row met before any category
                // goes under these unattached placeholder nodes and never appears in the tree.
                TreeNode secondeNode = new TreeNode();
                for (int cou = 1; cou < tbl.Rows.Count; cou++)
                {
                    // TreeAddress is read as three 3-character groups. "001000000" has "000000"
                    // from position 3 and becomes a category. "001002000" ends in "000" and
                    // becomes a page under the current category. "001002003" becomes a sub-page
                    // under the current page. The category test must run first, because a category
                    // address also ends in "000".
                    DtPageSortData data = logic.GetPageInfo(tbl.Rows[cou]);
                    //4文字目以降が"000000"
                    if (data.TreeAddress.Substring(3) == "000000")
                    {
                        // TOPページの下
                        tree.Nodes[rootkey].Nodes.Add(data.PageId.ToString(), data.PageName);
                        // 文字色・背景色を設定
                        firstNode = tree.Nodes[rootkey].Nodes[data.PageId.ToString()];
                        firstNode.Checked = data.OpeningFlg;
                        firstNode.Tag = data;

                        // Only category nodes get the category colours from M0001; pages keep the
                        // tree's default colours.
                        firstNode.ForeColor = M0001.SITEMAP_FORE_COLOR_CATEGORY;
                        firstNode.BackColor = M0001.SITEMAP_BACK_COLOR_CATEGORY;
                    }
                    //7文字目以降が"000"
                    else if (data.TreeAddress.Substring(6) == "000")
                    {
                        // カテゴリの下のページ
                        firstNode.Nodes.Add(data.PageId.ToString(), data.PageName);
                        secondeNode = firstNode.Nodes[data.PageId.ToString()];
                        secondeNode.Checked = data.OpeningFlg;
                        secondeNode.Tag = data;
                    }
                    else
                    {
                        // 直後のページもしくは別のカテゴリ、secondeNodeの直下にくる
                        secondeNode.Nodes.Add(data.PageId.ToString(), data.PageName);
                        secondeNode.Nodes[data.PageId.ToString()].Checked = data.OpeningFlg;
                        secondeNode.Nodes[data.PageId.ToString()].Tag = data;
                    }
                }
                // Expanded fully so every node is visible when the dialog opens.
                tree.ExpandAll();
                if (tree.Nodes.Count > 0)
                {
                    tree.SelectedNode = tree.Nodes[rootkey];
                }
            }
            finally
            {
                this.isInitializingSiteMap = false;
            }
        }   // end of Tree登録

        /// <summary>
        /// 親・子孫に連帯させる
        /// </summary>
        /// <param name="node">親カテゴリのTreeNode</param>
        private void MatchCorrespondence(TreeNode node)
        {
            // Copies the node's new state down two levels, to its children and grandchildren,
            // which covers a category's pages and sub-pages in this tree.
            foreach (TreeNode childNode in node.Nodes)    // 子
            {
                childNode.Checked = node.Checked;
                foreach (TreeNode grandchildNode in childNode.Nodes)    // 孫
                {
                    grandchildNode.Checked = node.Checked;
                }
            }

            // 戻りの時、自分自身か親がカテゴリであったとき
            if (node.Checked)
            {
                // A checked node pulls its ancestors up: at level 2 its category is checked, and
                // at level 3 both its parent page and that page's category. The top page is never
                // changed here.
                if (node.Level >= 2)
                {
                    node.Parent.Checked = node.Checked;
                    if (node.Level == 3)
                    {
                        //孫であったとき、曾父母の連帯
                        node.Parent.Parent.Checked = node.Checked;

                    }
                }
            }

            // チェックしない場合、連動する兄弟を探索する
            if (node.Level == 2)
            {
                // Unchecking a level-2 page re-evaluates its category, which stays checked only if
                // some sibling or some sibling's child is still checked. Example: a category has
                // pages A (checked) and B; unchecking B leaves the category checked, and
                // unchecking A afterwards clears it. Unchecking at level 3 changes no ancestor.
                if (node.Checked == false)
                {
                    bool checkFlag = false;
                    foreach (TreeNode loopNode in node.Parent.Nodes)    // 兄弟
                    {
                        if (loopNode.Checked)
                        {
                            checkFlag = true;
                        }
                        foreach (TreeNode loopNode2 in loopNode.Nodes)    // 孫
                        {
                            if (loopNode2.Checked)
                            {
                                checkFlag = true;
                            }
                        }
                    }
                    node.Parent.Checked = checkFlag;
                }
            }

        }

        /// <summary>
        /// ドロップ後の移動先の親カテゴリの連帯をSortTreeViewのDragDropAfter後にする
        /// </summary>
        /// <param name="dropNode"></param>
        private void DropMatchCorrespondence( TreeNode dropNode)
        {
            // Runs on the node that received a drop and only adds checks upward; it never unchecks
            // anything. Drops onto the top page or onto a category need no change.
            switch (dropNode.Level)
            {
                case 0:     // ドロップ先がTOPの場合
                    break;
                case 1:    // ドロップ先がカテゴリの場合
                    break;

                // A level-2 page checks its unchecked category if the page itself or any of its
                // children is checked.
                case 2:     // ドロップ先がカテゴリ直下のページの場合
                    // 親カテゴリを探す
                    TreeNode parentNode = dropNode.Parent;
                    // 親カテゴリのチェックがない場合
                    if (parentNode.Checked == false)
                    {
                        // 自身がチェックありのとき
                        if (dropNode.Checked)
                        {
                            // 親カテゴリをチェックする
                            parentNode.Checked = true;
                        }

                        // 自分の子がチェックありのとき
                        foreach (TreeNode loopNode in dropNode.Nodes)
                        {
                            // 親カテゴリをチェックする
                            if (loopNode.Checked)
                            {
                                parentNode.Checked = true;
                                break;
                            }
                        }
                    }

                    break;

                // A checked level-3 node checks both its parent page and the category above that;
                // an unchecked one changes nothing.
                case 3:     // ページ配下のページの場合
                    // 自身がチェックありのとき
                    if (dropNode.Checked)
                    {
                        // 親ページをチェックする
                        TreeNode parentNode2 = dropNode.Parent;
                        if (parentNode2.Checked == false)
                        {
                            parentNode2.Checked = true;
                        }

                        // 祖父母のカテゴリをチェックする
                        TreeNode parentsParentNode = parentNode2.Parent;
                        if (parentsParentNode.Checked == false)
                        {
                            parentsParentNode.Checked = true;
                        }
                    }
                    break;
            }
        }
        #endregion


        #region ドラッグ操作時


        /// <summary>
        /// ドラッグ後のイベント処理
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="sourceNode">移動されたノード（ドラッグ元）</param>
        /// <param name="dropNode">ドロップされたノード（ドラッグ先）</param>
        /// <remarks>
        /// DragDropAfterは SortTreeViewに指定するデリゲート
        /// </remarks>
        private void DragDropAfter(object sender, TreeNode sourceNode, TreeNode dropNode)
        {
            // Move notifications that arrive while the tree is being built or propagated are
            // ignored.
            if (isInitializingSiteMap || isUpdatingSiteMap)
            {
                return;
            }

            TreeView tree = (TreeView)sender;
            try
            {
                tree.BeginUpdate();
                // The flag is raised before any Checked assignment, so the still-attached
                // BeforeCheck and AfterCheck handlers return at once. Then the moved node and its
                // descendants are unchecked (re-evaluating a level-2 node's category), and checks
                // are added upward from the drop node.
                isUpdatingSiteMap = true;

                // ドラッグ元Nodeを一度分離する
                sourceNode.Checked = false;
                // 含まれる子にも実施（単体のページを動かしてもチェックした状態が残る）
                MatchCorrespondence(sourceNode);

                // 目的地のNodeの連帯をチェックする
                DropMatchCorrespondence(dropNode);

                // Selecting the drop node leaves the highlight where the user dropped.
                tree.SelectedNode = dropNode;

                // Logs the moved page id with the full paths of both nodes; the cast assumes the
                // moved node's Tag is a DtPageSortData.
                log.Debug(String.Format("[並び替え]移動を実行, PageId={0}, Src={1}, Dest={2}", ((DtPageSortData)sourceNode.Tag).PageId.ToString(), sourceNode.FullPath, dropNode.FullPath));
            }
            catch (Exception e)
            {
                log.Error(e);
                advanceMessageBox.ShowUnKnownError();
            }
            finally
            {
                // Cleared in finally so later user clicks are handled even if propagation failed.
                isUpdatingSiteMap = false;
                tree.EndUpdate();
            }
        }

        /// <summary>
        /// target位置が正しいか？
        /// </summary>
        /// <param name="sender">イベント送信者（アクセスできないプロパティを調査するため）</param>
        /// <param name="p">マウス位置</param>
        /// <param name="source">目的物（掴んでいる物）</param>
        /// <param name="target">DropTargetとして指定されたNodeの位置（ドラッグ中不定）</param>
        /// <returns></returns>
        /// <remarks>
        /// IsDropTargetは SortTreeViewに指定するデリゲート
        /// </remarks>
        private bool IsDropTarget(object sender, Point p, TreeNode source, TreeNode target)
        {
            try
            {

                // GetDropPos classifies point p relative to target as before (NODE_FWD), into
                // (NODE_MID) or after (NODE_AFT). Each rule below pairs the dragged node's level
                // with the target's level and this position.
                SortTreeView stv = (SortTreeView)sender;

                // Drop方向を決めてやらないと、空振りを続けるので
                SortTreeView.DropPosition pos = stv.GetDropPos(p, target);
                // hasChild blocks moves that would push a page's children below level 3: a level-2
                // page with children may not go into another page or beside a sub-page.
                bool hasChild = (source.Nodes.Count > 0);

                switch (source.Level)
                {
                    // The top page can never be dragged; it falls through to the final return
                    // false.
                    case 0:
                        // TOPは移動しない
                        break;
                    // A category may only go into the top page or beside another category, so it
                    // always stays at level 1.
                    case 1:
                        // カテゴリ
                        if ((target.Level == 0) && (pos == SortTreeView.DropPosition.NODE_MID))
                        {
                            // TOPの中へ
                            return true;
                        }
                        else if ((target.Level == 1) && (pos == SortTreeView.DropPosition.NODE_FWD))
                        {
                            // カテゴリの前
                            return true;
                        }
                        else if ((target.Level == 1) && (pos == SortTreeView.DropPosition.NODE_AFT))
                        {
                            // カテゴリの後
                            return true;
                        }

                        break;
                    case 2:
                        // カテゴリに直属するページ
                        if ((target.Level == 1) && (pos == SortTreeView.DropPosition.NODE_MID))
                        {
                            // カテゴリの中へ
                            return true;
                        }
                        else if ((target.Level == 2) && (pos == SortTreeView.DropPosition.NODE_FWD))
                        {
                            // ページの前
                            return true;
                        }
                        else if ((target.Level == 2) && (pos == SortTreeView.DropPosition.NODE_MID) && (hasChild == false))
                        {
                            // ページの中へ（子を持たない場合）
                            return true;
                        }
                        else if ((target.Level == 2) && (pos == SortTreeView.DropPosition.NODE_AFT))
                        {
                            // ページの後
                            return true;
                        }
                        else if ((target.Level == 3) && (pos == SortTreeView.DropPosition.NODE_FWD) && (hasChild == false))
                        {
                            // 下位ページの前（子を持たない場合）
                            return true;
                        }
                        else if ((target.Level == 3) && (pos == SortTreeView.DropPosition.NODE_AFT) && (hasChild == false))
                        {
                            // 下位ページの後（子を持たない場合）
                            return true;
                        }

                        break;
                    // A sub-page accepts the same targets as a level-2 page without children, so
                    // it can move up to level 2 or stay at level 3.
                    case 3:
                        // ページ配下のページ
                        if ((target.Level == 1) && (pos == SortTreeView.DropPosition.NODE_MID))
                        {
                            // カテゴリの中へ
                            return true;
                        }
                        else if ((target.Level == 2) && (pos == SortTreeView.DropPosition.NODE_FWD))
                        {
                            // ページの前
                            return true;
                        }
                        else if ((target.Level == 2) && (pos == SortTreeView.DropPosition.NODE_MID))
                        {
                            // ページの中へ
                            return true;
                        }
                        else if ((target.Level == 2) && (pos == SortTreeView.DropPosition.NODE_AFT))
                        {
                            // ページの後
                            return true;
                        }
                        else if ((target.Level == 3) && (pos == SortTreeView.DropPosition.NODE_FWD))
                        {
                            // 下位ページの前
                            return true;
                        }
                        else if ((target.Level == 3) && (pos == SortTreeView.DropPosition.NODE_AFT))
                        {
                            // 下位ページの後
                            return true;
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                // An error while judging a position is logged and shown, and the drop is refused.
                log.Error(e);
                advanceMessageBox.ShowUnKnownError();
            }
            // Every combination not accepted above, including drops before or after the top page,
            // is refused.
            return false;
        }

        #endregion
        #endregion

        #region Windows フォーム デザイナによって生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategoryPageSort));
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.simpleComment1 = new SHARP.Advance.Win.UserControls.SimpleComment();
            this.stvSiteMap = new SHARP.Advance.Win.Common.SortTreeView(this.components);
            this.SuspendLayout();
            // 
            // btnSetting
            // 
            this.btnSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetting.Location = new System.Drawing.Point(256, 376);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(79, 28);
            this.btnSetting.TabIndex = 4;
            this.btnSetting.Text = "設定保存";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(341, 376);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(79, 28);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // simpleComment1
            // 
            this.simpleComment1.AutoSize = true;
            this.simpleComment1.BackColor = System.Drawing.Color.Transparent;
            this.simpleComment1.Comment = "並び替えを行うとユーザー認証設定が変更されることがあります。\r\nサブメニュー[ツール(T)]→[ユーザー認証設定(U)]へ移動し、" +
    "\r\nページ設定を確認してください。";
            this.simpleComment1.CommentFont = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.simpleComment1.CommentForeColor = System.Drawing.SystemColors.ControlText;
            this.simpleComment1.IconAlign = SHARP.Advance.Win.UserControls.SimpleComment.IMAGE_ALIGN.TOP;
            this.simpleComment1.IconImage = ((System.Drawing.Image)(resources.GetObject("simpleComment1.IconImage")));
            this.simpleComment1.Location = new System.Drawing.Point(12, 12);
            this.simpleComment1.Name = "simpleComment1";
            this.simpleComment1.Size = new System.Drawing.Size(388, 50);
            this.simpleComment1.TabIndex = 6;
            // 
            // stvSiteMap
            // 
            this.stvSiteMap.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.stvSiteMap.CheckBoxes = true;
            this.stvSiteMap.IsNodeCopy = false;
            this.stvSiteMap.IsNotMoveSelfTree = true;
            this.stvSiteMap.Location = new System.Drawing.Point(12, 68);
            this.stvSiteMap.Name = "stvSiteMap";
            this.stvSiteMap.Size = new System.Drawing.Size(408, 302);
            this.stvSiteMap.TabIndex = 7;
            this.stvSiteMap.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.stvSiteMap_AfterCheck);
            this.stvSiteMap.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.stvSiteMap_BeforeCheck);
            // 
            // CategoryPageSort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(432, 416);
            this.Controls.Add(this.stvSiteMap);
            this.Controls.Add(this.simpleComment1);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimumSize = new System.Drawing.Size(440, 450);
            this.Name = "CategoryPageSort";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "カテゴリ・ページの並び替え";
            this.Load += new System.EventHandler(this.PageCategorySort_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Button btnCancel;
        private SHARP.Advance.Win.UserControls.SimpleComment simpleComment1;
        private SHARP.Advance.Win.Common.SortTreeView stvSiteMap;
        #endregion


    }
}
