/*
 * Switches the main form's work area between sub-forms from the menu links and runs a folder tree
 * that sets the reference folder for image and file data. Each link handler first calls
 * CloseSubForm and stops if it returns false. Otherwise it moves the menu mark to its picture box,
 * points its group's help icons at topics built by HelpUrlSet, and in most cases shows a new
 * sub-form. treeView3 loads folders only on demand: an expand replaces a node's children with its
 * non-hidden subdirectories, and a selection hands the folder to the open S0501 or S0502 form and
 * stores the path in AdvanceProperties.
 */
using System;
using System.Windows.Forms;
using System.IO;
using SHARP.Advance.Win.Common;


namespace SHARP.Advance.Win.UserInterface
{
    public partial class M0001 : BaseForm, IFormParent
    {
        #region "カートの注文"
        /// <summary>
        /// 受注一覧リンク処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void linkLabel6_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // If CloseSubForm returns false, the current sub-form, menu mark and help paths
                // are all left untouched.
                if (this.CloseSubForm())
                {

                    //変更したメニューのマークの移動をする
                    this.ChangeMenuMark(pictureBox58);
                    //ヘルプのURL指定
                    this.helpIcon7.HelpFilePath = HelpUrlSet("Cart", "Sale_Sale");
                    // helpIcon7 and helpIcon8 serve the cart group. Each cart link sets both to
                    // its own pair of topics, so neither keeps a path from the previous link.
                    this.helpIcon8.HelpFilePath = HelpUrlSet("Cart", "Sale_Cart");
                    // The sub-form is shown only after the mark and help paths are updated. Each
                    // cart link follows this same order with its own form.
                    this.ShowSubForm(new S0301());
                }
            }
            catch (Exception oExce)
            {
                this.log.Error(oExce);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 取りこみリンク処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (this.CloseSubForm())
                {
                    //変更したメニューのマークの移動をする
                    this.ChangeMenuMark(pictureBox59);
                    //ヘルプのURL指定
                    this.helpIcon7.HelpFilePath = HelpUrlSet("Cart", "Import_Sale");
                    this.helpIcon8.HelpFilePath = HelpUrlSet("Cart", "Import_Cart");
                    this.ShowSubForm(new S0302());
                }
            }
            catch (Exception oExce)
            {
                this.log.Error(oExce);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }
        /// <summary>
        /// 書き出しリンク処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void linkLabel7_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (this.CloseSubForm())
                {
                    //変更したメニューのマークの移動をする
                    this.ChangeMenuMark(pictureBox60);
                    //ヘルプのURL指定
                    this.helpIcon7.HelpFilePath = HelpUrlSet("Cart", "Export_Sale");
                    this.helpIcon8.HelpFilePath = HelpUrlSet("Cart", "Export_Cart");
                    this.ShowSubForm(new S0303());
                }
            }
            catch (Exception oExce)
            {
                this.log.Error(oExce);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }
        /// <summary>
        /// カート設定リンク処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void linkLabel8_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (this.CloseSubForm())
                {
                    //変更したメニューのマークの移動をする
                    this.ChangeMenuMark(pictureBox61);
                    //ヘルプのURL指定
                    this.helpIcon7.HelpFilePath = HelpUrlSet("Cart", "Cart_Sale");
                    this.helpIcon8.HelpFilePath = HelpUrlSet("Cart", "Cart_Cart");
                    this.ShowSubForm(new S0304());
                }
            }
            catch (Exception oExce)
            {
                this.log.Error(oExce);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }
        /// <summary>
        /// 送付先種類設定リンク処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void linkLabel9_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (this.CloseSubForm())
                {
                    //変更したメニューのマークの移動をする
                    this.ChangeMenuMark(pictureBox62);
                    //ヘルプのURL指定
                    this.helpIcon7.HelpFilePath = HelpUrlSet("Cart", "Postage_Sale");
                    this.helpIcon8.HelpFilePath = HelpUrlSet("Cart", "Postage_Cart");
                    this.ShowSubForm(new S0305());
                }
            }
            catch (Exception oExce)
            {
                this.log.Error(oExce);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }
        /// <summary>
        /// 支払方法種類設定リンク処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void linkLabel10_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (this.CloseSubForm())
                {
                    //変更したメニューのマークの移動をする
                    this.ChangeMenuMark(pictureBox63);
                    //ヘルプのURL指定
                    this.helpIcon7.HelpFilePath = HelpUrlSet("Cart", "Order_Sale");
                    this.helpIcon8.HelpFilePath = HelpUrlSet("Cart", "Order_Cart");
                    this.ShowSubForm(new S0306());
                }
            }
            catch (Exception oExce)
            {
                this.log.Error(oExce);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }
        /// <summary>
        /// 消費税率設定リンク処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void linkLabel25_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (this.CloseSubForm())
                {
                    //変更したメニューのマークの移動をする
                    this.ChangeMenuMark(pictureBox64);
                    //ヘルプのURL指定
                    this.helpIcon7.HelpFilePath = HelpUrlSet("Cart", "Tax_Sale");
                    this.helpIcon8.HelpFilePath = HelpUrlSet("Cart", "Tax_Cart");
                    this.ShowSubForm(new S0307());
                }
            }
            catch (Exception oExce)
            {
                this.log.Error(oExce);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }

        #endregion "カートの注文"

        #region "素材データ"
        /// <summary>
        /// 画像データリンク処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void linkLabel12_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (this.CloseSubForm())
                {
                    //変更したメニューのマークの移動をする
                    this.ChangeMenuMark(pictureBox65);
                    //ヘルプのURL指定
                    this.helpIcon9.HelpFilePath = HelpUrlSet("Data", "Img_Data");
                    // Image and file data share helpIcon9, helpIcon10 and helpIcon11, and each
                    // link resets all three.
                    this.helpIcon11.HelpFilePath = HelpUrlSet("Data", "Img_Upload");
                    this.helpIcon10.HelpFilePath = HelpUrlSet("Data", "Img_Sansyou");
                    this.ShowSubForm(new S0501());
                    // SetReference is called after the new form is shown. button3_Click makes the
                    // same call after clearing a stored folder.
                    this.SetReference();
                }
            }
            catch (Exception oExce)
            {
                this.log.Error(oExce);
                this.advanceMessageBox.ShowUnKnownError();
            }

        }
        /// <summary>
        /// ファイルデータリンク処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void linkLabel11_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (this.CloseSubForm())
                {
                    //変更したメニューのマークの移動をする
                    this.ChangeMenuMark(pictureBox66);
                    //ヘルプのURL指定
                    this.helpIcon9.HelpFilePath = HelpUrlSet("Data", "File_Data");
                    this.helpIcon11.HelpFilePath = HelpUrlSet("Data", "File_Upload");
                    this.helpIcon10.HelpFilePath = HelpUrlSet("Data", "File_Sansyou");
                    this.ShowSubForm(new S0502());
                    // The same order as the image link, with S0502 and its document folder in
                    // place of S0501.
                    this.SetReference();
                }
            }
            catch (Exception oExce)
            {
                this.log.Error(oExce);
                this.advanceMessageBox.ShowUnKnownError();
            }

        }

        /// <summary>
        /// 参照フォルダの解除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {

                // Which stored folder is cleared depends on the open form: S0501 clears
                // PictureFolderPath and S0502 clears DocumentFolderPath. Any other form clears
                // neither, but SetReference still runs.
                if (this.MdiChildren[0] is S0501)
                {
                    AdvanceProperties.PictureFolderPath = string.Empty;
                }
                else if (this.MdiChildren[0] is S0502)
                {
                    AdvanceProperties.DocumentFolderPath = string.Empty;
                }
                this.SetReference();
            }
            catch (Exception oExce)
            {
                this.log.Error(oExce);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// treeView3のノードが展開される直前に呼び出される
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void treeView3_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            AdvanceMessageBox ADmsg = new AdvanceMessageBox();

            //展開するノードを取得する
            TreeNode parentNode = e.Node;

            //ノードのすべての子ノードを削除する
            parentNode.Nodes.Clear();

            //展開するノードのフルパスを使って、下位のディレクトリを取得する
            DirectoryInfo SelectDir = new DirectoryInfo(parentNode.FullPath.Replace(@"/\", "/"));
            // The folder path is the node's FullPath with "/\" replaced by "/". This joins a root
            // text ending in "/" to its child with one separator, so "C:/" and "Users" become
            // "C:/\Users" and then "C:/Users".
            if (SelectDir.Exists)
            {
                // Only direct subdirectories are read, so each expand reads just one level from
                // disk.
                DirectoryInfo[] subDirs = SelectDir.GetDirectories();
                foreach (DirectoryInfo subDir in subDirs)
                {
                    // The try wraps each subdirectory on its own, so one unreadable folder does
                    // not stop the rest from being listed. An UnauthorizedAccessException is
                    // ignored silently, and any other error shows the generic message.
                    try
                    {
                        // Hidden folders are skipped and get no node.
                        if ((subDir.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                        {
                            TreeNode tn = parentNode.Nodes.Add(subDir.Name);
                            //サブディレクトリ情報を取得する
                            tn.ImageIndex = 2;
                            // The two image indexes give the node one icon normally and another
                            // when it is selected.
                            tn.SelectedImageIndex = 3;
                            DirectoryInfo[] subsubDirs = subDir.GetDirectories();
                            // A placeholder child is added only when the folder has subfolders,
                            // which gives the node an expand button. The next BeforeExpand on that
                            // node clears the placeholder and loads the real folders.
                            if (subsubDirs.Length > 0)
                            {
                                //ダミーのノードを加える
                                tn.Nodes.Add("dummy");
                            }
                        }
                    }
                    catch (Exception E)
                    {
                        //アクセス権がない場合以外はエラー表示
                        if (E.GetType().FullName != "System.UnauthorizedAccessException")
                        {
                            ADmsg.ShowUnKnownError();
                        }
                    }
                }
            }
            else
            {
                //フォルダが存在しない場合
                ADmsg.Show(M0001.MESSAGE_ID_W040, new string[] { SelectDir.Root.Name });

            }
        }

        /// <summary>
        /// treeView3のノードが選択される直前に呼ばれます
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void treeView3_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Same path conversion as in treeView3_BeforeExpand.
            DirectoryInfo _DirectoryInfo = new DirectoryInfo(e.Node.FullPath.Replace(@"/\", "/"));

            //フォルダが存在しない場合
            if (!_DirectoryInfo.Exists)
            {
                // Cancelling keeps the previous selection when the chosen folder no longer exists.
                e.Cancel = true;
                // The warning is shown only while isClear is false.
                if (!isClear)
                {
                    this.advanceMessageBox.Show(M0001.MESSAGE_ID_W040, new string[] { _DirectoryInfo.Root.Name });
                }
            }
        }

        /// <summary>
        /// treeView3のノードが選択されて、実際に値が変更された後に呼ばれます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void treeView3_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Runs after a selection that treeView3_BeforeSelect allowed, but checks again that
            // the folder exists.
            DirectoryInfo _DirectoryInfo = new DirectoryInfo(e.Node.FullPath.Replace(@"/\", "/"));
            if (_DirectoryInfo.Exists)
            {
                try
                {
                    // Here the open form is matched by its Name string, while button3_Click tests
                    // its type.
                    if (this.MdiChildren[0].Name == "S0501")
                    {
                        //画像データを開いている場合
                        S0501 _S0501 = (S0501)this.MdiChildren[0];
                        // FullName gives the absolute path, which is both passed to the form and
                        // stored.
                        string sFullName = new DirectoryInfo(e.Node.FullPath.Replace(@"/\", "/")).FullName;
                        _S0501.SetReferenceImage(sFullName);
                        // Kept in PictureFolderPath, the value button3_Click clears when the image
                        // form is open.
                        AdvanceProperties.PictureFolderPath = sFullName;
                    }
                    else if (this.MdiChildren[0].Name == "S0502")
                    {
                        //ファイルデータを開いている場合
                        S0502 _S0502 = (S0502)this.MdiChildren[0];
                        string sFullName = new DirectoryInfo(e.Node.FullPath.Replace(@"/\", "/")).FullName;
                        _S0502.SetReferenceDoc(sFullName);
                        // Kept in DocumentFolderPath, the value button3_Click clears when the file
                        // form is open.
                        AdvanceProperties.DocumentFolderPath = sFullName;
                    }

                }
                catch (Exception ex)
                {
                    //アクセス権がない場合以外はエラー表示
                    if (ex.GetType().FullName != "System.UnauthorizedAccessException")
                    {
                        // As in treeView3_BeforeExpand, a missing access right stays silent and
                        // any other error shows the generic message.
                        this.advanceMessageBox.ShowUnKnownError();
                    }
                }
            }
            else
            {
                //フォルダが存在しない場合
                this.advanceMessageBox.Show(M0001.MESSAGE_ID_W040, new string[] { _DirectoryInfo.Root.Name });
            }
        }
        #endregion "素材データ"

        #region "各種設定"
        /// <summary>
        /// サイト基本情報リンク処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void linkLabel15_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (this.CloseSubForm())
                {
                    //変更したメニューのマークの移動をする
                    this.ChangeMenuMark(pictureBox67);
                    //ヘルプのURL指定
                    this.helpIcon12.HelpFilePath = HelpUrlSet("Config", "SiteInfo_Open");
                    // The settings group shares helpIcon12 to helpIcon16, and each settings link
                    // resets all five.
                    this.helpIcon13.HelpFilePath = HelpUrlSet("Config", "SiteInfo_Various");
                    this.helpIcon14.HelpFilePath = HelpUrlSet("Config", "SiteInfo_Data");
                    this.helpIcon15.HelpFilePath = HelpUrlSet("Config", "SiteInfo_Password");
                    this.helpIcon16.HelpFilePath = HelpUrlSet("Config", "SiteInfo_Site");
                    this.ShowSubForm(new S0601());
                    // The site info form does not use the site map, so treeView2 is emptied. The
                    // page info link below fills this same tree.
                    this.treeView2.Nodes.Clear();
                }
            }
            catch (Exception oExce)
            {
                this.log.Error(oExce);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }
        /// <summary>
        /// ページ情報リンク処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void linkLabel14_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (this.CloseSubForm())
                {
                    //変更したメニューのマークの移動をする
                    this.ChangeMenuMark(pictureBox68);
                    //ヘルプのURL指定
                    this.helpIcon12.HelpFilePath = HelpUrlSet("Config", "PageInfo_Open");
                    this.helpIcon13.HelpFilePath = HelpUrlSet("Config", "PageInfo_Various");
                    this.helpIcon14.HelpFilePath = HelpUrlSet("Config", "PageInfo_Data");
                    this.helpIcon15.HelpFilePath = HelpUrlSet("Config", "PageInfo_Password");
                    this.helpIcon16.HelpFilePath = HelpUrlSet("Config", "PageInfo_Site");
                    // This link calls no ShowSubForm. After the previous sub-form has closed, it
                    // only fills treeView2 with the site map through SetSiteMap.
                    this.SetSiteMap(this.treeView2);
                }
            }
            catch (Exception oExce)
            {
                this.log.Error(oExce);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }
        #endregion "各種設定"
    }
}
