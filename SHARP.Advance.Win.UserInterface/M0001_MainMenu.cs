/*
 * Drives the site map tree and the parts stock list on the main form. A context menu enables its
 * items by the depth of the clicked node, and the handlers add, copy, edit, delete, rename and
 * reorder categories and pages. Add, copy and delete open an AdvanceDataAcccessUtil transaction
 * and pass that same object to M0001Logic for the database change, to MatchCorrespondence for the
 * affected node, and to JobSchedule. While treeView1 is being changed, isUpdatingSiteMap stays
 * true and is reset in finally blocks. The popups get their input and return their result through
 * the shared AdvanceProperties values, which the handlers set before each popup and read after it.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    public partial class M0001 : BaseForm, IFormParent
    {
        #region "イベント"
        /// <summary>
        /// 各ボタンのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // selectedNode is a field, not treeView1.SelectedNode. When it holds no node,
                // cancelling the event keeps the menu from opening at all.
                if (this.selectedNode == null)
                {
                    e.Cancel = true;
                    return;
                }
                // Level is the node's depth, with 0 for a root node. Each case sets all five
                // items, so the menu reflects only the node it opens on. Depths above 3 match no
                // case and keep whatever state the previous opening left.
                switch (selectedNode.Level)
                {
                    case 0: // サイトの追加、編集可能
                        this.toolStripMenuItemNew.Enabled = true;
                        this.toolStripMenuItemCopy.Enabled = false;
                        this.toolStripMenuItemEdit.Enabled = true;
                        this.toolStripMenuItemDelete.Enabled = false;
                        this.toolStripMenuItemRename.Enabled = true;
                        break;
                    case 1: // category || カテゴリの追加、名前変更、削除可能
                        this.toolStripMenuItemNew.Enabled = true;
                        this.toolStripMenuItemCopy.Enabled = false;
                        this.toolStripMenuItemEdit.Enabled = false;
                        this.toolStripMenuItemDelete.Enabled = true;
                        this.toolStripMenuItemRename.Enabled = true;
                        break;
                    // Depth 2 is the only level where all five items are enabled.
                    case 2: // page || ページ、問い合わせページと同等
                        this.toolStripMenuItemNew.Enabled = true;
                        this.toolStripMenuItemCopy.Enabled = true;
                        this.toolStripMenuItemEdit.Enabled = true;
                        this.toolStripMenuItemDelete.Enabled = true;
                        this.toolStripMenuItemRename.Enabled = true;
                        break;
                    // New is off at depth 3, so toolStripMenuItemNew_Click is reached only from
                    // depths 0 to 2. Copy is on only here and at depth 2, so a copied node always
                    // has a Parent.
                    case 3: // inquery page
                        this.toolStripMenuItemNew.Enabled = false;
                        this.toolStripMenuItemCopy.Enabled = true;
                        this.toolStripMenuItemEdit.Enabled = true;
                        this.toolStripMenuItemDelete.Enabled = true;
                        this.toolStripMenuItemRename.Enabled = true;
                        break;
                }
            }
            catch (Exception oExce)
            {
                // Every handler in this file ends the same way, by logging the exception and
                // showing a generic error, so no exception leaves the event.
                this.log.Error(oExce);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }
        /// <summary>
        /// ノードをクリック時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // Making the clicked node the selection, right clicks included, means the menu
                // handlers below act on the node under the pointer and not on an earlier
                // selection.
                this.treeView1.SelectedNode = e.Node;
            }
            catch (Exception oExce)
            {
                this.log.Error(oExce);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }
        /// <summary>
        /// ノードをダブルクリック時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // 常に選択状態にする
                this.treeView1.SelectedNode = e.Node;
                // Only a node whose Tag converts to a nonzero integer opens the editor. For any
                // other node the double-click just selects it.
                if (AdvanceUtil.ConvInt(e.Node.Tag, 0) != 0)
                {
                    // 編集画面を開く
                    this.EditPage();
                }
            }
            catch (Exception oExce)
            {
                this.log.Error(oExce);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }
        /// <summary>
        /// サイトマップのマウスダウン時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void treeView1_MouseDown(object sender, MouseEventArgs e)
        {
            // ダブルクリック
            if ((e.Button == MouseButtons.Left) && e.Clicks == 2)
            {
                // A left double-click sets a one-shot flag that the next BeforeExpand or
                // BeforeCollapse reads. Any other press clears it, so a flag left over from
                // earlier cannot block a later plus/minus click.
                this._SiteMap1doubleClicked = true;
            }
            else
            {
                this._SiteMap1doubleClicked = false;
            }
        }
        /// <summary>
        /// Shared by expand and collapse. It uses up the flag set in treeView1_MouseDown, so a
        /// double-click selects the node, and may open the editor, without toggling it.
        /// </summary>
        private void treeView1_BeforeExpandAndCollapse(object sender, TreeViewCancelEventArgs e)
        {
            if (this._SiteMap1doubleClicked ==true)
            {
                //ダブルクリックのときは、選択のみ該当し、
                //プラスマイナスは動かない
                e.Cancel = true;
                // Clearing the flag here means it cancels exactly one toggle.
                this._SiteMap1doubleClicked = false;
            }
        }
        #endregion "イベント"

        #region "追加ボタン関連"

        /// <summary>
        /// 追加ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void toolStripMenuItemNew_Click(object sender, EventArgs e)
        {
            // The cursor is saved before anything changes so that the finally block can put it
            // back.
            Cursor _Cursor = Cursor.Current;

            try
            {
                //カテゴリ追加（new_category）
                if (this.treeView1.SelectedNode.Level == 0)
                {
                    // From a depth-0 node the popup creates a category ("C"). From a deeper node
                    // it creates a page ("P"). P0201 gets this mode through AdvanceProperties.
                    AdvanceProperties.PageCategoryOpenMode = "C";
                }
                // ページ追加（new_page）
                else
                {
                    AdvanceProperties.PageCategoryOpenMode = "P";
                }
                // Both values are cleared first because the popup reports its result by filling
                // them in. If PageName is still empty afterwards, the action counts as cancelled
                // and nothing is written.
                AdvanceProperties.PageName = string.Empty;
                AdvanceProperties.PageKind = string.Empty;
                this.ShowPopUp(new P0201());

                // キャンセルの場合はここで終了
                if (AdvanceProperties.PageName == string.Empty)
                {
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                // デバッグログは例外が発生しても無視する
                try
                {
                    this.log.Debug(string.Format("[サイトマップ]新規作成を実行, PageName={0}, PageKind={1}", AdvanceProperties.PageName, AdvanceProperties.PageKind));
                    // The dump is called with true before the change and with false in the finally
                    // block, so each action is bracketed by two dumps.
                    M0001Logic.DebugPageAndPartsDump(this.log, true);
                }
                catch
                {
                }
                // アドレスチェック
                string NewTreeAddress_sNew = M0001Logic.GetNewTreeAddress(this.treeView1.SelectedNode);

                // 事前準備
                AdvanceDataAcccessUtil advanceDataAcccessUtil = new AdvanceDataAcccessUtil();
                // This one transaction object is passed to AddPage, AddNodeToSiteMap,
                // MatchCorrespondence and JobSchedule, so all of them work in the same unit.
                advanceDataAcccessUtil.BeginTrans();

                // ページを追加
                string PageId_sNew = M0001Logic.AddPage(AdvanceProperties.PageKind, AdvanceProperties.PageName, NewTreeAddress_sNew, advanceDataAcccessUtil);

                // Set before the tree is touched and reset only in finally, so it stays true for
                // the whole update even if an exception is thrown.
                this.isUpdatingSiteMap = true;
                // The third argument is false for a new item. toolStripMenuItemCopy_Click passes
                // true for a copy.
                this.AddNodeToSiteMap(advanceDataAcccessUtil, PageId_sNew, false);
                try
                {
                    // Searches depths 1 to 3 for the node whose Name equals the new page id; root
                    // nodes themselves are not compared. On a match, MatchCorrespondence runs with
                    // the open transaction and return exits, but the finally block still runs. If
                    // nothing matches, the loops end and finally runs the same way.
                    foreach (TreeNode tn in treeView1.Nodes)
                    {
                        foreach (TreeNode tn1 in tn.Nodes)
                        {
                            if (PageId_sNew == tn1.Name)
                            {
                                MatchCorrespondence(tn1, advanceDataAcccessUtil);
                                return;
                            }
                            foreach (TreeNode tn2 in tn1.Nodes)
                            {
                                if (PageId_sNew == tn2.Name)
                                {
                                    MatchCorrespondence(tn2, advanceDataAcccessUtil);
                                    return;
                                }
                                foreach (TreeNode tn3 in tn2.Nodes)
                                {
                                    if (PageId_sNew == tn3.Name)
                                    {
                                        MatchCorrespondence(tn3, advanceDataAcccessUtil);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // 後処理
                    JobSchedule _JobSchedule = new JobSchedule();
                    // Because this sits in finally, the job is scheduled whether the node was
                    // found, not found, or MatchCorrespondence threw.
                    _JobSchedule.Schedule("M0001", "01", advanceDataAcccessUtil);
                    M0001Logic.DebugPageAndPartsDump(this.log, false);
                    this.isUpdatingSiteMap = false;

                    Cursor.Current = _Cursor;
                }
            }
            catch (Exception oExce)
            {
                this.log.Error(oExce);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }


        /// <summary>
        /// コピーボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void toolStripMenuItemCopy_Click(object sender, EventArgs e)
        {
            // Same shape as toolStripMenuItemNew_Click, except there is no popup: the source is
            // the selected node.
            Cursor _Cursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // デバッグログは例外が発生しても無視する
                try
                {
                    this.log.Debug(string.Format("[サイトマップ]ページのコピーを実行, SrcPageId={0}, SrcPageName={1}, SrcPageKind={2}", this.treeView1.SelectedNode.Name, this.treeView1.SelectedNode.Text, this.treeView1.SelectedNode.Tag.ToString()));
                    M0001Logic.DebugPageAndPartsDump(this.log, true);
                }
                catch
                {
                }

                // アドレスチェック
                string NewTreeAddress_sNew = M0001Logic.GetNewTreeAddress(this.treeView1.SelectedNode.Parent); //親を指定

                // 事前準備
                AdvanceDataAcccessUtil advanceDataAcccessUtil = new AdvanceDataAcccessUtil();
                advanceDataAcccessUtil.BeginTrans();

                // ページをコピー
                string PageId_sNew = M0001Logic.CopyPage(this.treeView1.SelectedNode.Name, this.treeView1.SelectedNode.Tag.ToString(), this.treeView1.SelectedNode.Text, NewTreeAddress_sNew, advanceDataAcccessUtil);

                this.isUpdatingSiteMap = true;
                // true tells AddNodeToSiteMap that this node is a copy.
                this.AddNodeToSiteMap(advanceDataAcccessUtil, PageId_sNew, true);
                try
                {
                    // Same depth 1 to 3 search, early return and finally clean-up as in
                    // toolStripMenuItemNew_Click.
                    foreach (TreeNode tn in treeView1.Nodes)
                    {
                        foreach (TreeNode tn1 in tn.Nodes)
                        {
                            if (PageId_sNew == tn1.Name)
                            {
                                MatchCorrespondence(tn1, advanceDataAcccessUtil);
                                return;
                            }
                            foreach (TreeNode tn2 in tn1.Nodes)
                            {
                                if (PageId_sNew == tn2.Name)
                                {
                                    MatchCorrespondence(tn2, advanceDataAcccessUtil);
                                    return;
                                }
                                foreach (TreeNode tn3 in tn2.Nodes)
                                {
                                    if (PageId_sNew == tn3.Name)
                                    {
                                        MatchCorrespondence(tn3, advanceDataAcccessUtil);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // 後処理
                    JobSchedule _JobSchedule = new JobSchedule();
                    _JobSchedule.Schedule("M0001", "01", advanceDataAcccessUtil);
                    M0001Logic.DebugPageAndPartsDump(this.log, false);
                    this.isUpdatingSiteMap = false;

                    Cursor.Current = _Cursor;
                }
            }
            catch (Exception oExce)
            {
                this.log.Error(oExce);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }


        /// <summary>
        /// ページ編集ボタンのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void toolStripMenuItemEdit_Click(object sender, EventArgs e)
        {
            try
            {
                this.EditPage();
            }
            catch (Exception oExce)
            {
                this.log.Error(oExce);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }

 
        /// <summary>
        /// Deletes the selected category or page, with its children and grandchildren, in one
        /// transaction, then removes the node from treeView1. Depth 0 cannot reach here because
        /// Delete is disabled for it in the context menu.
        /// </summary>
        private void toolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // 削除対象のサイト内に編集中のページをがあったか
                string PageName = "ページ";
                // The word placed in the confirmation is "category" at depth 1 and "page" at any
                // other depth.
                if (this.treeView1.SelectedNode.Level == 1)
                {
                    PageName = "カテゴリ";
                }
                // flag is true when the page held in AdvanceProperties.PageId is the selected node
                // itself or sits up to two levels below it.
                bool flag = false;
                if (this.treeView1.SelectedNode.Name == AdvanceProperties.PageId)
                {
                    flag = true;
                }
                foreach(TreeNode node1 in this.treeView1.SelectedNode.Nodes)
                {
                    if (node1.Name == AdvanceProperties.PageId)
                    {
                        flag = true;
                    }
                    foreach (TreeNode node2 in node1.Nodes)
                    {
                        if (node2.Name == AdvanceProperties.PageId)
                        {
                            flag = true;
                        }
                    }
                }
                // With no MDI child open, no page is being edited, so the plain confirmation is
                // enough.
                if (MdiChildren.Length <= 0)
                {
                    flag = false;
                }

                // Q029 is asked when the page being edited would go too, and Q004 otherwise. Both
                // default to the second button, and answering No returns before anything changes.
                if (flag)
                {
                    if (this.advanceMessageBox.Show(MESSAGE_ID_Q029, MessageBoxDefaultButton.Button2, new string[] { PageName }) == DialogResult.No)
                    {
                        return;
                    }
                }
                else
                {
                    if (this.advanceMessageBox.Show(MESSAGE_ID_Q004, MessageBoxDefaultButton.Button2, new string[] { PageName }) == DialogResult.No)
                    {
                        return;
                    }
                }

                Cursor _Cursor = Cursor.Current;
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    this.isUpdatingSiteMap = true;
                    // デバッグログは例外が発生しても無視する
                    try
                    {
                        this.log.Debug(string.Format("[サイトマップ]削除を実行, PageId={0}, PageName={1}, PageKind={2}", this.treeView1.SelectedNode.Name, this.treeView1.SelectedNode.Text, this.treeView1.SelectedNode.Tag.ToString()));
                        M0001Logic.DebugPageAndPartsDump(this.log, true);
                    }
                    catch
                    {
                    }

                    // 事前準備
                    AdvanceDataAcccessUtil _AdvanceDataAcccessUtil = new AdvanceDataAcccessUtil();
                    _AdvanceDataAcccessUtil.BeginTrans();
                    // The node is unchecked and passed to MatchCorrespondence before the pages are
                    // deleted, while the node and its children are still in the tree.
                    this.treeView1.SelectedNode.Checked = false;
                    this.MatchCorrespondence(this.treeView1.SelectedNode, _AdvanceDataAcccessUtil);
                    // ページを削除

                    M0001Logic.DeletePage(this.treeView1.SelectedNode.Name, _AdvanceDataAcccessUtil);
                    // Children and grandchildren are deleted by their node Name, two levels below
                    // the selection, the same depth the flag check covers.
                    foreach (TreeNode oTreeNode in this.treeView1.SelectedNode.Nodes)
                    {
                        M0001Logic.DeletePage(oTreeNode.Name, _AdvanceDataAcccessUtil);
                        foreach (TreeNode oTreeNode2 in oTreeNode.Nodes)
                        {
                            M0001Logic.DeletePage(oTreeNode2.Name, _AdvanceDataAcccessUtil);
                        }
                    }
                    //アドレスの再設定
                    M0001Logic.ResetTreeAddress(_AdvanceDataAcccessUtil);
                    // ResetTreeAddress has just recomputed the remaining addresses, so the
                    // scheduled job sees the final state.
                    JobSchedule _JobSchedule = new JobSchedule();
                    _JobSchedule.Schedule("M0001", "01", _AdvanceDataAcccessUtil);

                    // flag is passed on so CloseEditingPage knows whether the page being edited
                    // was among the deleted ones.
                    this.CloseEditingPage(flag);

                    // 後処理
                    this.treeView1.SelectedNode.Remove();
                }
                finally
                {
                    // Unlike add and copy, scheduling runs inside try, so a failure before it
                    // skips the job. The dump, flag reset and cursor restore still run.
                    M0001Logic.DebugPageAndPartsDump(this.log, false);
                    this.isUpdatingSiteMap = false;

                    Cursor.Current = _Cursor;
                }
            }
            catch (Exception oExce)
            {
                this.log.Error(oExce);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 名前の変更ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void toolStripMenuItemRename_Click(object sender, EventArgs e)
        {
            try
            {
                // 現在のページの情報を退避します。
                string strPageId = AdvanceProperties.PageId;
                // P0201 is driven through the shared AdvanceProperties values, so the open page's
                // id, name and kind are saved here and put back after the popup.
                string strPageName = AdvanceProperties.PageName;
                string strPageKind = AdvanceProperties.PageKind;

                // Mode "N", together with the selected node's id, name and kind set next, is what
                // P0201 receives for this rename.
                AdvanceProperties.PageCategoryOpenMode = "N";
                AdvanceProperties.PageId = this.treeView1.SelectedNode.Name;
                AdvanceProperties.PageName = this.treeView1.SelectedNode.Text;
                // Convert.ToString gives an empty string for a null Tag, whereas the
                // Tag.ToString() in the debug block would throw and be ignored there.
                AdvanceProperties.PageKind = Convert.ToString(this.treeView1.SelectedNode.Tag);
                // デバッグログは例外が発生しても無視する
                try
                {
                    this.log.Debug(string.Format("[サイトマップ]名前の変更を実行, PageId={0}, PageName={1}, PageKind={2}", this.treeView1.SelectedNode.Name, this.treeView1.SelectedNode.Text, this.treeView1.SelectedNode.Tag.ToString()));
                    M0001Logic.DebugPageAndPartsDump(this.log, true);
                }
                catch
                {
                }
                // キャンセルの場合はここで終了
                if (this.ShowPopUp(new P0201()) == DialogResult.OK)
                {
                    // サイトマップのページ名称書き換え
                    DataTable _DataTable = M0001Logic.GetPageData(new AdvanceDataAcccessUtil(), this.treeView1.SelectedNode.Name);
                    // The new name is read back from the database, from the first row of the page
                    // data for the node's id, rather than taken from the popup.
                    this.treeView1.SelectedNode.Text = AdvanceUtil.ConvString(_DataTable.Rows[0][COLUMN_PAGE_NAME]);
                    M0001Logic.DebugPageAndPartsDump(this.log, false);
                }

                // 退避した現在のページの情報を再設定します。
                AdvanceProperties.PageId = strPageId;
                // The page values are restored whether the popup returned OK or was cancelled.
                AdvanceProperties.PageName = strPageName;
                AdvanceProperties.PageKind = strPageKind;
            }
            catch (Exception oExce)
            {
                this.log.Error(oExce);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }


        /// <summary>
        /// 並び替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void toolStripMenuItemSort_Click(object sender, EventArgs e)
        {
            try
            {
                // デバッグログは例外が発生しても無視する
                try
                {
                    this.log.Debug(string.Format("[サイトマップ]並び替えを実行"));
                    M0001Logic.DebugPageAndPartsDump(this.log, true);
                }
                catch
                {
                }
                // 入力ポップアップ表示
                if (this.ShowPopUp(new CategoryPageSort()) == DialogResult.OK)
                {
                    // On OK the whole site map in treeView1 is rebuilt by SetSiteMap to show the
                    // new order. On cancel the tree is left as it is.
                    this.SetSiteMap(this.treeView1);

                }
                M0001Logic.DebugPageAndPartsDump(this.log, false);

            }
            catch (Exception oExce)
            {
                this.log.Error(oExce);
                this.advanceMessageBox.ShowUnKnownError();
            }

        }
        #endregion "追加ボタン関連"

        #region "部品ストック関連"
        /// <summary>
        /// 部品ストックから削除を実行する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                // A local message box is used here instead of the form's advanceMessageBox.
                AdvanceMessageBox _AdvanceMessageBox = new AdvanceMessageBox();
                // objectListBox1.Tag holds the selected LabelParts. When nothing is selected, W014
                // is shown and nothing is deleted.
                if (this.objectListBox1.Tag == null)
                {
                    _AdvanceMessageBox.Show(MESSAGE_ID_W014);
                    return;
                }
                if (_AdvanceMessageBox.Show(MESSAGE_ID_Q018, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // The selection is read before SelectControlDelete removes that control from
                    // the list.
                    UserControls.LabelParts LabelParts = (UserControls.LabelParts)this.objectListBox1.Tag;
                    objectListBox1.SelectControlDelete();

                    AdvanceDataAcccessUtil _AdvanceDataAcccessUtil = new AdvanceDataAcccessUtil();
                    JobSchedule _JobSchedule = new JobSchedule();

                    // The type name of the source control decides the kind of stock. Page design
                    // parts and site design modules each use their own delete call, save method
                    // and job code.
                    switch (LabelParts.SourceControl.GetType().Name)
                    {
                        case PAGEDESIGNPARTS_NAME:

                            // デバッグログは例外が発生しても無視する
                            try
                            {
                                this.log.Debug(string.Format("[パーツストック]削除を実行, PartsId={0}, PartsName={1}", ((UserControls.PageDesignParts)LabelParts.SourceControl).Id, LabelParts.Text));
                                M0001Logic.DebugPageAndPartsDump(this.log, true);
                            }
                            catch
                            {
                            }
                            _AdvanceDataAcccessUtil.BeginTrans();
                            //データベースから削除する
                            for (int i = 0; i < this.objectListBox1.Controls.Count; i++)
                            {
                                // Every remaining control's stored record is deleted and
                                // SavePartsStock then writes the list back. After that, the
                                // database holds exactly what is still in objectListBox1.
                                LabelParts = (UserControls.LabelParts)this.objectListBox1.Controls[i];
                                UserControls.PageDesignParts _PageDesignParts = (UserControls.PageDesignParts)LabelParts.SourceControl;

                                // A control with an empty Id has no stored record to delete. A
                                // non-numeric Id makes Convert.ToInt32 throw, and the outer catch
                                // reports it.
                                if (!string.IsNullOrEmpty(_PageDesignParts.Id))
                                {
                                    M0001Logic.DeletePartsStockData(Convert.ToInt32(_PageDesignParts.Id), _AdvanceDataAcccessUtil);
                                }
                            }
                            this.SavePartsStock(_AdvanceDataAcccessUtil);

                            _JobSchedule.Schedule("M0001", "03", _AdvanceDataAcccessUtil);
                            M0001Logic.DebugPageAndPartsDump(this.log, false);
                            break;

                        case SITEDESIGNMODULE_NAME:

                            _AdvanceDataAcccessUtil.BeginTrans();
                            //データベースから削除する
                            for (int i = 0; i < this.objectListBox1.Controls.Count; i++)
                            {
                                LabelParts = (UserControls.LabelParts)this.objectListBox1.Controls[i];
                                // Same delete-then-save cycle for site design modules. This case
                                // writes no debug log and no dump.
                                UserControls.SiteDesignModule _SiteDesignModule = (UserControls.SiteDesignModule)LabelParts.SourceControl;
                                if (!string.IsNullOrEmpty(_SiteDesignModule.Id))
                                {
                                    M0001Logic.DeletePartsInquiryStockData(Convert.ToInt32(_SiteDesignModule.Id), _AdvanceDataAcccessUtil);
                                }
                            }
                            this.SaveInquiryPartsStock(_AdvanceDataAcccessUtil);
                            _JobSchedule.Schedule("M0001", "04", _AdvanceDataAcccessUtil);
                            break;
                    }
                }
            }
            catch (Exception oExce)
            {
                this.log.Error(oExce);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }
        #endregion "部品ストック関連"
    }
}
