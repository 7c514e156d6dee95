/*
 * Event-side logic for form M0001 covering four areas. The site map in treeView1 is rebuilt from
 * page data and recolored for the page being edited. Publish checkboxes are cascaded through that
 * tree and written back with M0001Logic.UpdateSiteMapCheck. The parts stock panel is shown, hidden
 * or disabled. A drive and folder tree in treeView3 reopens the folder last used by the open
 * picture or document child form. A BackgroundWorker runs the backup, drives closeBar with its
 * progress values and closes the form when the worker's argument is 1.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.Drawing;

using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// M0001ログインのイベントを実装します。
    /// </summary>
    public partial class M0001 : BaseForm, IFormParent
    {
        /// <summary>
        /// カテゴリに対して前景色
        /// </summary>
        public static readonly Color SITEMAP_FORE_COLOR_CATEGORY = Color.FromArgb(0, 0, 0);

        /// <summary>
        /// カテゴリに対して背景色
        /// </summary>
        public static readonly Color SITEMAP_BACK_COLOR_CATEGORY = Color.FromArgb(190, 209, 44);

        /// <summary>
        /// 子ページに対して前景色
        /// </summary>
        public static readonly Color SITEMAP_FORE_COLOR_PAGE = SystemColors.WindowText;

        /// <summary>
        /// 子ページに対して背景色
        /// </summary>
        public static readonly Color SITEMAP_BACK_COLOR_PAGE = Color.WhiteSmoke;

        /// <summary>
        /// 編集ページに対して前景色
        /// </summary>
        public static readonly Color SITEMAP_FORE_COLOR_EDITPAGE = Color.FromArgb(255, 255, 255);

        /// <summary>
        /// 編集ページに対して背景色
        /// </summary>
        public static readonly Color SITEMAP_BACK_COLOR_EDITPAGE = Color.FromArgb(0, 0, 0);

        #region サイトマップ
        /// <summary>
        /// 編集ページ(PageId)の下位ページ（子ページ）を表示ページ色に変更し編集ページの色を反対色に変更する。
        /// </summary>
        private void SetEditPageColor()
        {
            // The last edited page id is looked up across all levels, because Find with true
            // searches every descendant and may return several nodes sharing the key. Any
            // exception there is only logged, and the selected node is still given edit colors
            // afterwards, so a selected node is required.
            if (!string.IsNullOrEmpty(AdvanceProperties.PageId))
            {
                try
                {
                    // ページ選択で前に編集したページに対して前景色、背景色を表示ページ色に戻す。
                    TreeNode[] node = this.treeView1.Nodes.Find(AdvanceProperties.PageId, true);

                    foreach (TreeNode tn in node)
                    {
                        tn.ForeColor = M0001.SITEMAP_FORE_COLOR_PAGE;
                        tn.BackColor = M0001.SITEMAP_BACK_COLOR_PAGE;
                    }
                }
                catch (Exception ex)
                {
                    // Only the message is logged; control falls through to recolor the selected
                    // node.
                    log.Error(ex.Message);
                }
            }

            // 選択しているページに対し編集ページの色に変更
            treeView1.SelectedNode.ForeColor = M0001.SITEMAP_FORE_COLOR_EDITPAGE;
            treeView1.SelectedNode.BackColor = M0001.SITEMAP_BACK_COLOR_EDITPAGE;
        }

        /// <summary>
        /// サイトマップへノードの追加を行います。
        /// </summary>
        /// <param name="dac">データベースアクセス</param>
        /// <param name="pageId">ページID</param>
        /// <param name="isPageCopy">親ノードの位置に追加をする場合True</param>
        private void AddNodeToSiteMap(AdvanceDataAcccessUtil dac, string pageId, bool isPageCopy)
        {
            // Only the first row of the page data is read, so the lookup must return at least one
            // row for pageId. The new node is keyed by pageId so that Nodes.Find can locate it
            // later. For a copy it becomes a sibling of the selected node; otherwise it becomes a
            // child.
            DataTable dt = M0001Logic.GetPageData(dac, pageId);
            TreeNode tn;

            // データの登録を行い、サイトマップに追加する。
            if (isPageCopy)
            {
                // ページのコピーの場合は親ノードの位置に登録する
                tn = this.treeView1.SelectedNode.Parent.Nodes.Add(pageId, AdvanceUtil.ConvString(dt.Rows[0][COLUMN_PAGE_NAME]));
            }
            else
            {
                tn = this.treeView1.SelectedNode.Nodes.Add(pageId, AdvanceUtil.ConvString(dt.Rows[0][COLUMN_PAGE_NAME]));
            }
            // Tag holds the page kind as an int, and SetSiteMap uses the same convention (0 for
            // category, 1 for page).
            tn.Tag = AdvanceUtil.ConvInt(dt.Rows[0][COLUMN_PAGE_KIND]);
            tn.Checked = AdvanceUtil.ConvBoolean(dt.Rows[0][COLUMN_OPENING_FLG] , false);
            // Only kind 0 gets the category colors; any other kind keeps the tree's default
            // colors.
            if ((int)tn.Tag == 0)
            {
                tn.ForeColor = M0001.SITEMAP_FORE_COLOR_CATEGORY;
                tn.BackColor = M0001.SITEMAP_BACK_COLOR_CATEGORY;
            }

            // 新規ページを表示
            this.treeView1.SelectedNode = tn;
        }

        /// <summary>
        /// サイトマップを取得いたします。
        /// </summary>
        /// <param name="tree"></param>
        private void SetSiteMap(TreeView tree)
        {
            // isInitializingSiteMap is true only while the tree is being rebuilt, and it is
            // cleared again at the end of this method.
            isInitializingSiteMap = true;

            // ページデータ取得
            DataTable dt = M0001Logic.GetPageData();

            // 初期化
            tree.Nodes.Clear();

            // PAGE_ID(Node.name)：GetRootKey
            // PAGE_NAME(Node.Text)：名称
            // PAGE_KIND(Node.Tag)：初期ページ時のみ    (ページ(=1)か、カテゴリ(=0))
            // TREE_ADDR：後ろ3桁でノード種別（000000：カテゴリ,000：1階層目ページ,以外:子ページファイル）
            // OPENING_FLG(Node.Check)：公開・非公開フラグ

            // ルートページのID
            string root = Convert.ToString(dt.Rows[0][COLUMN_PAGE_ID]);

            // 一番最初のページをルートとして追加する
            tree.Nodes.Add(root, Convert.ToString(dt.Rows[0][COLUMN_PAGE_NAME]));
            // Row 0 is always taken as the root, so an empty table fails here. Only this row's
            // kind is read for the root.
            tree.Nodes[root].Checked = Convert.ToBoolean(dt.Rows[0][COLUMN_OPENING_FLG]);
            tree.Nodes[root].Tag = Convert.ToInt32(dt.Rows[0][COLUMN_PAGE_KIND]); // 一番最初のページだけ、ページ(=1)か、カテゴリ(=0)かを判別

            // n2 and n3 remember the most recent category and first-level page. Rows must
            // therefore arrive so that each category comes before its pages and each first-level
            // page comes before its children. Until one is seen, these are placeholder nodes that
            // are not part of the tree.
            TreeNode n2 = new TreeNode(), n3 = new TreeNode();
            string id, name;
            int kind;
            string addr;
            bool opening;
            // Starts at 1 because row 0 became the root.
            for (int i = 1; i < dt.Rows.Count; i++)
            {
                id = Convert.ToString(dt.Rows[i][COLUMN_PAGE_ID]);
                name = Convert.ToString(dt.Rows[i][COLUMN_PAGE_NAME]);
                kind = Convert.ToInt32(dt.Rows[i][COLUMN_PAGE_KIND]);
                addr = Convert.ToString(dt.Rows[i][COLUMN_TREE_ADDR]);
                opening = Convert.ToBoolean(dt.Rows[i][COLUMN_OPENING_FLG]);

                // カテゴリ
                if (addr.Substring(3) == END_WORD_CATEGORY)
                {
                    // Categories hang directly under the root and are looked up again by key, so a
                    // duplicate id under the root would resolve to the first such node.
                    tree.Nodes[root].Nodes.Add(id, name);
                    n2 = tree.Nodes[root].Nodes[id];
                    n2.Checked = opening;
                    n2.Tag = kind;
                    n2.ForeColor = M0001.SITEMAP_FORE_COLOR_CATEGORY;
                    n2.BackColor = M0001.SITEMAP_BACK_COLOR_CATEGORY;
                }
                // 1階層目ページ
                else if (addr.Substring(6) == END_WORD_FIRST_LEVEL_PAGE)
                {
                    // Attached to the latest category, giving tree level 2.
                    n2.Nodes.Add(id, name);
                    n3 = n2.Nodes[id];
                    n3.Checked = opening;
                    n3.Tag = kind;
                }
                // 子ページ
                else
                {
                    // Attached to the latest first-level page, giving tree level 3, which is the
                    // deepest level this builder creates.
                    n3.Nodes.Add(id, name);
                    n3.Nodes[id].Checked = opening;
                    n3.Nodes[id].Tag = kind;
                }
            }

            // 初期画面以外で編集中であったなら、編集した色を表示する。
            if (!string.IsNullOrEmpty(AdvanceProperties.PageId) && this.MdiChildren.Length > 0)
            {
                // Clearing the tree removed the earlier colors, so the edit colors are reapplied.
                // This happens only when a page id is stored and an MDI child is open. The search
                // uses treeView1 rather than the tree parameter.
                try
                {
                    // ページを選択した時に編集ページの色を表示する。
                    TreeNode[] node = this.treeView1.Nodes.Find(AdvanceProperties.PageId, true);
                    foreach (TreeNode tn in node)
                    {
                        tn.ForeColor = M0001.SITEMAP_FORE_COLOR_EDITPAGE;
                        tn.BackColor = M0001.SITEMAP_BACK_COLOR_EDITPAGE;
                    }
                    
                }
                catch (Exception ex)
                {
                    this.log.Error(ex.Message);
                }
            }

            // 全ての階層を開く
            tree.ExpandAll();

            // サイトマップ起動時は、ルートページ以外選択せず
            if (tree.Nodes.Count > 0)
            {
                // Only the root is selected after a rebuild.
                tree.SelectedNode = tree.Nodes[0];
            }

            isInitializingSiteMap = false;
        }
        #endregion

        /// <summary>
        /// アイコンボタンのクリック時にページを編集していたならクローズする。
        /// </summary>
        /// <param name="isEditing"></param>
        private void CloseEditingPage(bool isEditing)
        {
            // Nothing happens unless isEditing is true. In that case the edited flag is cleared
            // first, then the sub form is closed, and then the parts stock is disabled.
            if (isEditing)
            {
                AdvanceProperties.IsEditedSubForm = false;
                this.CloseSubForm();
                this.InvalidatePartsStock();
            }
        }

        /// <summary>
        /// ツリーベースの選択（公開 or 非公開）
        /// </summary>
        /// <param name="node"></param>
        private void MatchCorrespondence(TreeNode node, AdvanceDataAcccessUtil dac)
        {
            // The node's own state is stored first and then pushed down two levels, with each node
            // persisted separately. Levels follow SetSiteMap: 0 is the root, 1 a category, 2 a
            // first-level page and 3 a child page. Called on the root, the cascade reaches levels
            // 1 and 2 but not 3.
            M0001Logic.UpdateSiteMapCheck(node.Name, node.Checked, dac);

            // カテゴリ下位に全て適用する
            // 第２階層
            foreach (TreeNode tn1 in node.Nodes)
            {
                // 子ノード全てに反映
                tn1.Checked = node.Checked;
                M0001Logic.UpdateSiteMapCheck(tn1.Name, tn1.Checked, dac);

                // 第３階層
                foreach (TreeNode tn2 in tn1.Nodes)
                {
                    tn2.Checked = node.Checked;
                    M0001Logic.UpdateSiteMapCheck(tn2.Name, tn2.Checked, dac);
                }
            }

            // チェックボックスが選択された場合、
            if (node.Checked)
            {
                // カテゴリ以外を公開すると
                if (node.Level >= 2)
                {
                    // 上位の項目、カテゴリを公開する
                    node.Parent.Checked = node.Checked;
                    // Checking a level 2 page also publishes its category. Checking a level 3 page
                    // publishes its first-level page and then, below, the category above that.
                    M0001Logic.UpdateSiteMapCheck(node.Parent.Name, node.Parent.Checked, dac);

                    // カテゴリ配下の孫ページを公開する
                    if (node.Level == 3)
                    {
                        node.Parent.Parent.Checked = node.Checked;
                        M0001Logic.UpdateSiteMapCheck(node.Parent.Parent.Name, node.Parent.Parent.Checked, dac);
                    }
                }
            }

            // 第２階層で非公開にすると
            if (node.Level == 2 && !node.Checked)
            {
                // Unchecking a level 2 page rescans every sibling under the same category and each
                // sibling's children. The category stays checked if any of them is checked, and
                // becomes unchecked only if none is. Unchecking at level 3 leaves the ancestors
                // unchanged.
                bool parentChekced = false;

                // 公開しているノードがないかどうか
                foreach (TreeNode tn1 in node.Parent.Nodes)
                {
                    if (tn1.Checked)
                    {
                        parentChekced = true;
                    }

                    foreach (TreeNode tn2 in tn1.Nodes)
                    {
                        if (tn2.Checked)
                        {
                            parentChekced = true;
                        }
                    }
                }

                // 全てが非公開なら、上位のカテゴリに反映する
                node.Parent.Checked = parentChekced;
                M0001Logic.UpdateSiteMapCheck(node.Parent.Name, node.Parent.Checked, dac);
            }
        }

        #region 部品ストック
        /// <summary>
        /// 部品ストックの表示の無効化をします。
        /// </summary>
        private void InvalidatePartsStock()
        {
            // Hides the panel and then also disables the list, removes its child controls and
            // disables button2. SetViewPartsStock(true) alone will therefore not make the panel
            // usable again.
            this.SetViewPartsStock(false);

            this.objectListBox1.Enabled = false;
            this.objectListBox1.Controls.Clear();

            this.button2.Enabled = false;
        }

        /// <summary>
        /// 部品ストックの表示・非表示を切り替えます。
        /// </summary>
        /// <param name="flg">部品ストックを表示する場合はtrue</param>
        private void SetViewPartsStock(bool flg)
        {
            // Only visibility is toggled here; Enabled states are left as they are.
            this.objectListBox1.Visible = flg;
            this.button2.Visible = flg;

            this.pictureBox19.Visible = flg;
            this.pictureBox20.Visible = flg;
            this.pictureBox21.Visible = flg;
            this.helpIcon6.Visible = flg;
        }
        #endregion

        #region 参照リンク
        /// <summary>
        /// フォルダブラウザを設定します。
        /// </summary>
        private void SetReference()
        {
            try
            {
                // isClear is raised only while the nodes are cleared, and the finally block lowers
                // it even if clearing throws.
                this.isClear = true;

                this.treeView3.Nodes.Clear();
            }
            finally
            {
                this.isClear = false;
            }

            // システムにあるドライブを読み込んでTreeViewに追加する
            string[] drives = System.IO.Directory.GetLogicalDrives();
            // Each logical drive becomes a root node whose text includes the trailing separator,
            // such as "C:\". Only "A:\" gets image 0.
            foreach (string drive in drives)
            {
                //TreeNodeの作成
                TreeNode newNode = new TreeNode(drive);
                //ドライブの種類によってアイコンを変える
                if (drive == "A:\\")
                {
                    newNode.ImageIndex = 0;
                    newNode.SelectedImageIndex = 0;
                }
                else
                {
                    newNode.ImageIndex = 1;
                    newNode.SelectedImageIndex = 1;
                }

                //TreeViewにTreeNodeを追加
                this.treeView3.Nodes.Add(newNode);
                //とりあえず、フォルダを1つ追加しておかないと、
                //+が付かない
                newNode.Nodes.Add("dummy");
            }

            // Runs after every drive node exists, because the restore searches those root nodes.
            this.RestoreReferenceSelectFolder();

            this.button3.Enabled = true;
        }

        /// <summary>
        /// 参照ディレクトリの格納場所
        /// </summary>
        private void RestoreReferenceSelectFolder()
        {
            // Only acts when an MDI child is open and the first one is S0501 (picture folder) or
            // S0502 (document folder). For any other form it returns before focusing the tree.
            if (this.MdiChildren.Length <= 0)
            {
                return;
            }

            // 前回表示した場所へ移動する
            string path = string.Empty;
            if (this.MdiChildren[0] is S0501)
            {
                path = AdvanceProperties.PictureFolderPath;
            }
            else if (this.MdiChildren[0] is S0502)
            {
                path = AdvanceProperties.DocumentFolderPath;
            }
            else
            {
                return;
            }

            // An empty or missing saved path falls back to the user's documents folder. If that
            // throws, the fallback is the first three characters of the system folder, for example
            // "C:\Windows\System32" gives "C:\". If both throw, the original path is kept.
            if (string.IsNullOrEmpty(path) || !System.IO.Directory.Exists(path))
            {
                // ユーザーのドキュメントフォルダ
                try
                {
                    path = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }
                catch
                {
                    try
                    {
                        // システム ディレクトリ
                        string syspath = System.Environment.GetFolderPath(Environment.SpecialFolder.System);
                        if (syspath.Length >= 3)
                        {
                            path = syspath.Substring(0, 3);
                        }
                    }
                    catch 
                    {
                    }
                }

            }

            // The path is saved back to the matching property only when the whole path was found
            // in the tree.
            if (SelectNode(this.treeView3, path))
            {
                if (this.MdiChildren[0] is S0501)
                {
                    AdvanceProperties.PictureFolderPath = path;
                }
                else if (this.MdiChildren[0] is S0502)
                {
                    AdvanceProperties.DocumentFolderPath = path;
                }
            }
            treeView3.Focus();
        }

        /// <summary>
        /// 指定したパスのノードを選択する
        /// この関数は、同じ階層に同じ名前のフォルダがないことを前提とする
        /// </summary>
        /// <param name="tv">操作対象のTreeView</param>
        /// <param name="fullPath">選択するノードのパス</param>
        /// <returns>
        /// 指定のパスが見つかった場合はtrue
        /// 見つからなかった場合はfalse</returns>
        private bool SelectNode(TreeView tv, string fullPath)
        {
            //パスを\で分割
            string[] paths = fullPath.Split((tv.PathSeparator + System.IO.Path.DirectorySeparatorChar).ToCharArray());

            //\で分割したルートディレクトリ名からTreeNodeを探す
            TreeNode tn = null;
            // The root node text carries a trailing separator, for example "C:\" or "/", so the first
            // path part gets one added before matching.
            tn = this.SearchNode(tv.Nodes, paths[0] + System.IO.Path.DirectorySeparatorChar);
            // Every part that is found is expanded before its children are searched, so the
            // children must exist once Expand returns. Nodes matched before a failure stay
            // expanded and selected.
            if (tn == null)
            {
                //見つからない時はfalse
                return false;
            }

            //見つかった時は展開する
            tn.Expand();
            //選択する
            tv.SelectedNode = tn;

            int i;
            //\で分割した数だけ繰り返し、下の階層を見ていく
            for (i = 1; i < paths.Length; i++)
            {
                //サブフォルダの中から、\で分割したフォルダ名からTreeNodeを探す
                tn = this.SearchNode(tn.Nodes, paths[i]);
                // A path ending in a separator, such as "C:\", splits into "C:" and an empty last
                // part. The empty part matches no node, so the call returns false after selecting
                // the drive.
                if (tn == null)
                {
                    //見つからない時はfalse
                    return false;
                }

                //見つかった時は展開する
                tn.Expand();
                //選択する
                tv.SelectedNode = tn;
            }

            //最後まで見つかった時はtrue
            return true;
        }

        /// <summary>
        /// 指定したTreeNodeCollection内の、指定した名前のTreeNodeを返す
        /// </summary>
        /// <param name="nodes">検索するTreeNodeCollection</param>
        /// <param name="path">探すパスの名前</param>
        /// <returns>見つかったTreeNode。見つからなかった時はnull</returns>
        private TreeNode SearchNode(TreeNodeCollection nodes, string path)
        {
            // Returns the first node whose Text equals path exactly; string equality here is
            // ordinal and case-sensitive. An empty collection or no match gives null.
            TreeNode retTn = null;

            //指定したTreeNodeCollection内のTreeNodeを順番に見ていく
            foreach (TreeNode tn in nodes)
            {
                if (tn.Text == path)
                {
                    retTn = tn;
                    break;
                }
            }

            return retTn;
        }

        #endregion

        #region バックアップ

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // The values 1 and 3 are passed to the progress handler, which uses them directly as
            // the bar value. ReportProgress requires WorkerReportsProgress to be enabled on the
            // worker.
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);
            M0001Logic.BackUp();
            worker.ReportProgress(3);

            // The caller's argument is handed through unchanged so the completion handler can
            // choose what to do; it must be a boxed int.
            e.Result = e.Argument;
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the thread that started the worker, so the bar can be updated directly.
            this.closeBar.BarValue = e.ProgressPercentage;
            this.closeBar.Refresh();
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Returns before reading Result, because reading Result on a worker that failed
            // rethrows the error.
            if (e.Error != null)
            {
                log.Error(e.Error);
                this.closeBar.Hide();
                this.advanceMessageBox.ShowUnKnownError();
                return;
            }

            // Result 1 sets isLoopBackMainClosed and then closes the form. Results 2 and 3, and
            // any other value, do nothing here.
            switch ((int)e.Result)
            {
                case 1:
                    this.isLoopBackMainClosed = true;
                    this.Close();
                    break;
                case 2:
                    break;
                case 3:
                    break;
            }
        }
        #endregion
    }
}
